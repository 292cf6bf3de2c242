/*
 * Types mission text into a UI Text one character at a time, starting five seconds after Start and
 * waiting Typing_Speed seconds after each letter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class mission_Text_typing : MonoBehaviour {

	public Text editor;
	public string MissionText1, MissionText2;
	public float Typing_Speed;
	public bool IsText1Typed;
	// Use this for initialization
	void Start ()
	{
		// Starting true keeps Update from typing; setting it false from outside starts type_Text1
		// once, and Update then sets it back.
		IsText1Typed = true;
		Invoke("Type_1st_Text", 5);	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (IsText1Typed == false) 
		{
			StartCoroutine ("type_Text1");

			IsText1Typed = true;

		}
	}

	public void Type_1st_Text()
	{
		StartCoroutine("type_Text1");
	}

	IEnumerator type_Text1()
	{
		foreach (char letter in MissionText1.ToCharArray()) 
		{
			// Appends to the existing text, so EmpltyText must run first for the mission text to
			// be retyped from a blank field.
			editor.text += letter;
			yield return new WaitForSeconds(Typing_Speed);

		}

	}

	IEnumerator type_Text2()
	{
		foreach (char letter in MissionText2.ToCharArray()) 
		{
			editor.text += letter;
			yield return new WaitForSeconds(Typing_Speed);

		}
		
	}

	public void EmpltyText()
	{
		editor.text = string.Empty;
	}


}
