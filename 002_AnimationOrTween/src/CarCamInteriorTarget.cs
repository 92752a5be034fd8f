using UnityEngine;

/// <summary>
/// Reads the steering axes each frame but applies only a per-frame rotation; the car's position is
/// not followed.
/// </summary>
public class CarCamInteriorTarget : MonoBehaviour
{
    public GameObject car;
    private float h;
    private float v;
    bool Collide;
    int collisionint;

    private float speed = 5;
     
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Steering mode 2 reads the "Horizontal1" axis; every other mode reads "Horizontal".
        if (Shared.Instance.Steeringmode == 2)
        {
            h = CrossPlatformInput.GetAxisRaw("Horizontal1");
            v = CrossPlatformInput.GetAxis("Vertical");
        }
        else
        {
            h = CrossPlatformInput.GetAxisRaw("Horizontal");
            v = CrossPlatformInput.GetAxis("Vertical");
        }

        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);



        // Rotation x and z are quaternion components (each in -1..1), not angles, and are applied
        // again every frame as degrees.
        transform.Rotate(car.transform.rotation.x, transform.rotation.y, car.transform.rotation.z);
    }
}
