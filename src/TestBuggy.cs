/*
 * Remembers the name of whatever the buggy last collided with and uses it each frame to switch
 * checkpoint sprites. Hitting an object tagged DeadTrigger or DeadTrigger2 freezes time half a
 * second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestBuggy : MonoBehaviour
{
	public GameObject[] checkPoints;

	public string ColliderName;
	public int currentIndex;

	public Text CountDownText;
	public float CountDown;
	// Use this for initialization
	void Start()
	{
		CountDown = 10;
	}

	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "DeadTrigger")
		{
			Invoke("GameOver", 0.5f);
		}

		// Set for every collision, not only for checkpoints; Update compares it against each
		// checkpoint name.
		ColliderName = other.gameObject.name;

		if(other.gameObject.tag == "DeadTrigger2")
		{
			Invoke("GameOver", 0.5f);
		}
	}

	// Update is called once per frame
	void Update()
	{
		for (int i = 0; i < checkPoints.Length; i++) 
		{
			if(ColliderName != null)
			{
				if (checkPoints [i].name == ColliderName) 
				{

					// A matched checkpoint other than "1" or "4" hides its own sprite and shows
					// the next one in the array, while "4" turns every hidden sprite back on.
					if (checkPoints [i].name != "1" && checkPoints [i].name != "4") 
					{
						checkPoints [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;

						checkPoints [i + 1].gameObject.GetComponent<SpriteRenderer> ().enabled = true;

					} 

					else if (checkPoints[i].name == "4")
					{

						foreach (GameObject go in checkPoints) {
							if (go.gameObject.GetComponent<SpriteRenderer> ().enabled == false) {
								go.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
							}
						}
					}
				}
			}

		}
	}


	public void GameOver()
	{
		// A time scale of zero halts scaled time, physics and Invoke timers until something sets
		// it back.
		Time.timeScale = 0;
	}
}
