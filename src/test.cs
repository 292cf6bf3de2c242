/*
 * Snaps the local yaw to 90 degrees whenever it lies strictly between 0 and 180, keeping x and z.
 */
using UnityEngine;

public class test : MonoBehaviour
{


	void Update()
	{
		float a = transform.localRotation.eulerAngles.y;
		if (a > 0f && a < 180f)
		{
			a = 90.0f;
			transform.localRotation = Quaternion.Euler(transform.localRotation.eulerAngles.x, a, transform.localRotation.eulerAngles.z);
		}
	
	}


}
