using UnityEngine;

public class test : MonoBehaviour
{


	void Update()
	{
		float a = this.transform.localRotation.eulerAngles.y;
		if (a > 0f && a < 180f)
		{
			a = 90.0f;
		}
	
	}


}
