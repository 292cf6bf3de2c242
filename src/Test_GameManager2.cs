/*
 * Remembers the name of the last trigger entered and, each frame, prints any checkpoint whose name
 * matches it.
 */
using UnityEngine;

public class Test_GameManager2 : MonoBehaviour 
{
	public GameObject[] checkPoints;

	public string ColliderName;

	// Update is called once per frame
	void Update ()
	{
		for (int i = 0; i < checkPoints.Length; i++) 
		{
			if(ColliderName != null)
			{
				if (checkPoints [i].name == ColliderName) 
				{
					print (checkPoints [i].name);
				}
			}

		}
	}

	void OnTriggerEnter(Collider other)
	{
		ColliderName = other.gameObject.name;
	}
}
