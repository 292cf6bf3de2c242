/*
 * Moves an obstacle backward along its own axis by speed times Time.timeScale each frame, so it
 * stops while paused; speed 0.2 gives 0.2 units per frame. In MainMenu it turns toward lookAt, and
 * touching a Destroyer destroys it.
 */
using UnityEngine;

public class HurdleMove : MonoBehaviour
{

    public float speed;
    public Transform lookAt;

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.back * Time.timeScale * speed);
        if (Application.loadedLevelName == "MainMenu")
        {
            transform.LookAt(lookAt);
        }

    }


    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Destroyer")
        {
            
            Destroy(gameObject);
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Destroyer")
        {
          
            Destroy(gameObject);
        }
    }
}
