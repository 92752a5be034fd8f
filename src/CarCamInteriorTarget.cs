using UnityEngine;

/// <summary>
/// Reads the steering axes each frame and turns with the car; the car's position is not followed.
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



        transform.rotation = car.transform.rotation;
    }
}
