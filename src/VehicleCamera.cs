using UnityEngine;

/// <summary>
/// The camera that follows the car. GameManager.Start points it at the level's car.
/// </summary>
public class VehicleCamera : MonoBehaviour
{
    public Transform target;
}
