using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{

//drop our loading requests for ui into a list and have the ui pull from it , so here is the UI pointer list
	public bool UI_ON;

	public GameObject UI_Messagebox_Prefab;
	public GameObject UI_Canvas;

	public List<string> Messages= new List<string>(); 


	private float lastmessageTime;
	private float messageDelay = 1.5f;
  

	// Pointers to objects
	public PlayerController Player;

	void Start ()
	{
		// Starting the timer here delays the first subtitle by 1.5 seconds.
		lastmessageTime = Time.time;
	}
	
	void Update ()
	{
		try{
			// Shows at most one queued subtitle every 1.5 seconds, oldest first.
			if (Messages.Count >0 && Time.time > lastmessageTime + messageDelay )
			{
				lastmessageTime = Time.time;
					
				GameObject s = Instantiate (UI_Messagebox_Prefab); 
				s.transform.parent = UI_Canvas.transform; // put the sub title canvas into the UI
		 		
				// the messge box holds a single message 
					
				Text Message = s.GetComponentInChildren<Text>();
				Message.text = Messages[0];
				Messages.Remove(Messages[0]);
			}
		} catch {
			Debug.Log ("uhhh bad pointers in the message list");
		}

	}

	/// <summary>
	/// Only queues the text; Update displays it later.
	/// </summary>
	public void AddSubTitle(string SubText)
	{
		Messages.Add(SubText);
	}
}
