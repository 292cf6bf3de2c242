using UnityEngine;

public class test : MonoBehaviour
{


	void Update()
	{
		float a = this.transform.localRotation.eulerAngles.y;
		if (a > 0f && a < 180f)
		{
			a = 90.0f;
			this.transform.localRotation = Quaternion.Euler(this.transform.localRotation.eulerAngles.x, a, this.transform.localRotation.eulerAngles.z);
		}
	
	}


}
