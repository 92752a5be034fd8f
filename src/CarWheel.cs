using UnityEngine;

public class CarWheel : MonoBehaviour
{
    public TransformCarController car;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Spin per frame is velo * 50 degrees; for example, velo 0.2 gives 10 degrees per frame.
        // The modulo keeps the angle within -360..360.
        angles.x = (angles.x + car.velo * 50) % 360;
        transform.localRotation = Quaternion.Euler(angles);
    }

    private Vector3 angles = Vector3.zero;
}
