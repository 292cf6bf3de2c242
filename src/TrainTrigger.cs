using UnityEngine;

/// <summary>
/// Holds train references and flags. Start clears both flags on each load.
/// </summary>
public class TrainTrigger : MonoBehaviour
{

	public static TrainTrigger instance;
	public GameObject Train;
	public AudioClip trainSound;
	public bool TrainSounPlated;
	public Transform Player;
	public bool DemoTrainBool;
	public GameObject[] trainParts;


	void Awake ()
	{
		// Only the first copy is stored.
		if (instance == null) {
			instance = this;
		}                            
	}
	// Use this for initialization
	void Start ()
	{
		DemoTrainBool = false;
		TrainSounPlated = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

}
