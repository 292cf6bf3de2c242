/*
 * Exposes three GameObject fields assignable in the Inspector; Start and Update have empty bodies.
 */
using UnityEngine;

public class activecar : MonoBehaviour
{
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    void Start()
    {

    }


    void Update()
    {
        
    }
}
