/*
 * Leapfrogs two track patches along x. When the bike nears patch2, patch1 jumps forward two patch
 * lengths; when the bike then nears patch1, patch2 jumps. The checker flag alternates which patch
 * moves next.
 */
using UnityEngine;

public class test_Patch_Generator : MonoBehaviour
{
	public static test_Patch_Generator instance;

	public GameObject patch1, patch2;
	public GameObject my_bike;
	public float patch_Length;
	public float genetare_At_Distance;

	public Vector3 temp;
	/// <summary>
	/// Read by the hurdle generator, which only moves hurdles while this is false.
	/// </summary>
	public bool checker;

	void Awake()
	{
		if (instance == null) 
		{
			instance = this;
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;
		checker = false;
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (Vector3.Distance (my_bike.transform.position, patch2.transform.position) < genetare_At_Distance && checker == false) 
		{
			temp = patch1.transform.position;
			// E.g. a patch_Length of 50 moves the patch 100 units along x.
			temp.x += patch_Length*2;
			patch1.transform.position = temp;

			checker = true;
		}
		else if(Vector3.Distance (my_bike.transform.position, patch1.transform.position) < genetare_At_Distance && checker == true)
		{
			temp = patch2.transform.position;
			temp.x += patch_Length*2;
			patch2.transform.position = temp;

			checker = false;
		}

	}




}
