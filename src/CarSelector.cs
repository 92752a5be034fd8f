using UnityEngine;

public class CarSelector : MonoBehaviour
{
    public GameObject[] cars;
    public string selectedCar = "01";

    // Use this for initialization

    void Awake()
    {
        // Every entry of cars must be assigned, or the loop throws before the selection is
        // applied.
        foreach (GameObject car in cars)
            car.gameObject.SetActive(false);
        // Lookup is by child name, so a child named "Car" + selectedCar must exist; otherwise
        // .gameObject throws.
        GameObject selected = transform.FindChild("Car" + selectedCar).gameObject;
        selected.SetActive(true);
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
