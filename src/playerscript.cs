using UnityEngine;

/// <summary>
/// The player's car script; GameManager keeps a field of this type and calls none of its members.
/// </summary>
public class playerscript : MonoBehaviour
{
}
