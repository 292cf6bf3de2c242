/*
 * Tracks whether a Player-tagged collider is inside this trigger through isGrounded, and exposes
 * the first awakened instance statically. Entering sets the flag and any Player-tagged exit clears
 * it; Player is found by tag but not read here.
 */
using UnityEngine;
public class GroundTrigger2 : MonoBehaviour
{

    public static GroundTrigger2 instance;
    public GameObject Player;
    public bool isGrounded = false;


    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    // Use this for initialization
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            isGrounded = true;

        }
    }
    private void OnTriggerExit(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            isGrounded = false;

        }
    }

}
