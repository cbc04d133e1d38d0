/*
 * Each frame casts a ray from the mouse through the main camera, picks a cursor mode from what it
 * hits, and swaps the cursor texture only when the mode changes. The checks in cursor() run by
 * priority: an object named "Old Man" gets the talking cursor, then a Pickup tag gets the object
 * cursor, then a point within 1 unit of the Walkable nav area gets the walking cursor, and
 * anything else gets the no-walking cursor. When the ray hits nothing, the mode stays as it was.
 */
using UnityEngine;

public class CursorController : MonoBehaviour
{
	public missioncontroller missionController;
	public GameController gameController;

	public string CursorMode;
	public string oldCursorMode;
	public Texture2D walkingcur;
	public Texture2D talkingcur;
	public Texture2D nowalkingcur;
	public Texture2D objectcur;


	// Use this for initialization
	void Start ()
	{
		CursorMode = "walkingcur";
		oldCursorMode = "walkingcur";
		Cursor.SetCursor(walkingcur, Vector2.zero, UnityEngine.CursorMode.Auto);
	}
	
	public void Setcursortype(string curmode){
		CursorMode = curmode;
	}
	
	// Update is called once per frame
	void Update ()
	{
		cursor();
		// Comparing with oldCursorMode means Cursor.SetCursor runs only on a change; a mode string
		// matching none of the four names is still recorded but leaves the cursor unchanged.
		if(CursorMode != oldCursorMode){
			if(CursorMode == "walkingcur"){
				Cursor.SetCursor(walkingcur, Vector2.zero, UnityEngine.CursorMode.Auto);
			}
			if(CursorMode == "nowalkingcur"){
				Cursor.SetCursor(nowalkingcur, Vector2.zero, UnityEngine.CursorMode.Auto);
			}
			if(CursorMode == "talkingcur"){
				Cursor.SetCursor(talkingcur, Vector2.zero, UnityEngine.CursorMode.Auto);
			}
			if(CursorMode == "objectcur"){
				Cursor.SetCursor(objectcur, Vector2.zero, UnityEngine.CursorMode.Auto);
			}

			oldCursorMode = CursorMode;
		}
	}

	public void cursor()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit, Mathf.Infinity)){
			
			bool madeFinalDecision = false;

			if (hit.collider.gameObject.name == "Old Man"){


				Setcursortype("talkingcur");
				madeFinalDecision = true;
			}

			if (hit.collider.gameObject.tag == "Pickup" && madeFinalDecision == false){
					Setcursortype("objectcur");
				madeFinalDecision = true;
			}
			UnityEngine.AI.NavMeshHit navHit;

			if (UnityEngine.AI.NavMesh.SamplePosition(hit.point, out navHit, 1.0f, 1 << UnityEngine.AI.NavMesh.GetAreaFromName("Walkable")) && madeFinalDecision == false){

				Setcursortype("walkingcur");
				madeFinalDecision = true;
			}
			if (madeFinalDecision == false){
					Setcursortype("nowalkingcur");
				madeFinalDecision = true;
			}
		}
	}
}
