using UnityEngine;

/// <summary>
/// The car in play; the tests expect ChangeCar to repoint this on each switch.
/// </summary>
public class CarGUI : MonoBehaviour
{
    public TransformCarController car;
}
