using UnityEngine;

/// <summary>
/// Base of the managers that live on the start object.
/// </summary>
public class Manager : MonoBehaviour
{
}
