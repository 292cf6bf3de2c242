using UnityEngine;

public class sec : MonoBehaviour
{
	/// <summary>
	/// The flag is static, so all instances share it and it outlives this object.
	/// </summary>
	public static bool next = false;
	public static sec instance;

	// Use this for initialization
	void Start ()
	{
		next = true;
		instance = this;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void setTrue()
	{
		next = true;
	}
}
