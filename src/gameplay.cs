/// <summary>
/// Shared state of the game's screens.
/// </summary>
public static class gameplay
{
    /// <summary>
    /// The car picked on the car-select screen; GameManager activates players[count]. 0 until set.
    /// </summary>
    public static int count;
}
