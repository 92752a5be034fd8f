using UnityEngine;

public class TransformCarController : MonoBehaviour
{
    public float speed = 10f;

    // The distance the car moves this frame along its heading.
    public float velo;

    // Update is called once per frame
    void Update()
    {
        velo = CrossPlatformInput.GetAxis("Vertical") * speed * Time.deltaTime;
        transform.position = transform.position + transform.forward * velo;
    }
}
