/*
 * Each frame, moves this object to the car's position plus three inspector offsets and gives it
 * the car's rotation, so it tracks the car.
 */
using UnityEngine;

public class CarCamTarget : MonoBehaviour
{
    public GameObject car;
    public float ZDistanceFromCar;
    public float YHeightFromCar;
    public float XLeftRight;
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

        // The offsets are added along world axes, not the car's own, so with ZDistanceFromCar = -5
        // the target stays 5 units toward world -Z even after the car turns around.
        transform.position = new Vector3(car.transform.position.x + XLeftRight, car.transform.position.y + YHeightFromCar, car.transform.position.z + ZDistanceFromCar);



        transform.rotation = car.transform.rotation;
    }
}
