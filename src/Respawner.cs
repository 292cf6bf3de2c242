/*
 * Holds one GameObject reference, targetpos, and has no behaviour of its own.
 */
using UnityEngine;

public class Respawner : MonoBehaviour {
	public GameObject targetpos;
}
