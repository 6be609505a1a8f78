/*
 * Pauses the game on a tap or Escape during gameplay and converts the slot timer. While paused,
 * each frame shows the panel named by GameLoop.inGameMenuState by moving it to z 0 and the other
 * five to z 30. During gameplay, any panel left at z 0 is moved back. The panels are looked up
 * once in Start, and their state is driven by the shared GameLoop.gameState,
 * GameLoop.inGameMenuState and Slot.slotPrevTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class inGameMenuButton : MonoBehaviour {

	/// <summary>
	/// These are the main, options, quit, success, last-level and failed panels. A renamed scene
	/// object leaves its field null, and Update then throws.
	/// </summary>
	GameObject igmb,igmo,igmq,succ,llev,fail;



	// Use this for initialization
	void Start () {
		
		// GameObject.Find returns only active objects, so each panel must be active when Start
		// runs. Hiding by depth keeps them active.
		igmb = GameObject.Find("In-GameMenuBackground");
		igmo = GameObject.Find("In-GameMenuOptionsBackground");
		igmq = GameObject.Find("In-GameMenuQuitBackground");
		succ = GameObject.Find("Success");
		llev = GameObject.Find("LastLevel");
		fail = GameObject.Find("Failed");
	}

	

	// Update is called once per frame
	void Update () {
		if(GameLoop.gameState=="GAMEPAUSED"){

			// A menu state not listed here leaves the panels where they are.
			switch(GameLoop.inGameMenuState){
				case "MAIN":
				// Because this tests the target panel, the six moves run once per state change.
				// After that frame the target sits at z 0 and the empty else runs. A target placed
				// at any depth other than exactly 30 never gets shown.
				if(igmb.transform.position.z==30){

					igmb.transform.position=new Vector3(igmb.transform.position.x, igmb.transform.position.y, 0);
					igmo.transform.position=new Vector3(igmo.transform.position.x, igmo.transform.position.y, 30);
					igmq.transform.position=new Vector3(igmq.transform.position.x, igmq.transform.position.y, 30);
					succ.transform.position=new Vector3(succ.transform.position.x, succ.transform.position.y, 30);
					llev.transform.position=new Vector3(llev.transform.position.x, llev.transform.position.y, 30);
					fail.transform.position=new Vector3(fail.transform.position.x, fail.transform.position.y, 30);
				}else{
					
				}
				break;

				case "OPTIONS":
				if(igmo.transform.position.z==30){
					igmb.transform.position=new Vector3(igmb.transform.position.x, igmb.transform.position.y, 30);
					igmo.transform.position=new Vector3(igmo.transform.position.x, igmo.transform.position.y, 0);
					igmq.transform.position=new Vector3(igmq.transform.position.x, igmq.transform.position.y, 30);
					succ.transform.position=new Vector3(succ.transform.position.x, succ.transform.position.y, 30);
					llev.transform.position=new Vector3(llev.transform.position.x, llev.transform.position.y, 30);
					fail.transform.position=new Vector3(fail.transform.position.x, fail.transform.position.y, 30);
				}else{

				}
				break;

				case "QUIT":
				if(igmq.transform.position.z==30){
					igmb.transform.position=new Vector3(igmb.transform.position.x, igmb.transform.position.y, 30);
					igmo.transform.position=new Vector3(igmo.transform.position.x, igmo.transform.position.y, 30);
					igmq.transform.position=new Vector3(igmq.transform.position.x, igmq.transform.position.y, 0);
					succ.transform.position=new Vector3(succ.transform.position.x, succ.transform.position.y, 30);
					llev.transform.position=new Vector3(llev.transform.position.x, llev.transform.position.y, 30);
					fail.transform.position=new Vector3(fail.transform.position.x, fail.transform.position.y, 30);
				}else{

				}
				break;

				case "SUCCESS":
				if(succ.transform.position.z==30){
					igmb.transform.position=new Vector3(igmb.transform.position.x, igmb.transform.position.y, 30);
					igmo.transform.position=new Vector3(igmo.transform.position.x, igmo.transform.position.y, 30);
					igmq.transform.position=new Vector3(igmq.transform.position.x, igmq.transform.position.y, 30);
					succ.transform.position=new Vector3(succ.transform.position.x, succ.transform.position.y, 0);
					llev.transform.position=new Vector3(llev.transform.position.x, llev.transform.position.y, 30);
					fail.transform.position=new Vector3(fail.transform.position.x, fail.transform.position.y, 30);
				}else{

				}
				break;

				case "FAILED":
				if(fail.transform.position.z==30){
					igmb.transform.position=new Vector3(igmb.transform.position.x, igmb.transform.position.y, 30);
					igmo.transform.position=new Vector3(igmo.transform.position.x, igmo.transform.position.y, 30);
					igmq.transform.position=new Vector3(igmq.transform.position.x, igmq.transform.position.y, 30);
					succ.transform.position=new Vector3(succ.transform.position.x, succ.transform.position.y, 30);
					llev.transform.position=new Vector3(llev.transform.position.x, llev.transform.position.y, 30);
					fail.transform.position=new Vector3(fail.transform.position.x, fail.transform.position.y, 0);
				}else{

				}
				break;

				case "LASTLEVELDONE":
				if(llev.transform.position.z==30){
					igmb.transform.position=new Vector3(igmb.transform.position.x, igmb.transform.position.y, 30);
					igmo.transform.position=new Vector3(igmo.transform.position.x, igmo.transform.position.y, 30);
					igmq.transform.position=new Vector3(igmq.transform.position.x, igmq.transform.position.y, 30);
					succ.transform.position=new Vector3(succ.transform.position.x, succ.transform.position.y, 30);
					llev.transform.position=new Vector3(llev.transform.position.x, llev.transform.position.y, 0);
					fail.transform.position=new Vector3(fail.transform.position.x, fail.transform.position.y, 30);
				}else{

				}
				break;

			}

		}

		// This is a separate if after the paused block, so a pause from Escape shows its panel
		// only on the next frame.
		if(GameLoop.gameState=="GAMEPLAY"){
			// GetKey stays true while the key is held. The state leaves GAMEPLAY on the first
			// frame, so the timer conversion runs once per pause.
			if(Input.GetKey(KeyCode.Escape)){
				GameLoop.gameState="GAMEPAUSED";
				// As with a tap, the slot timer becomes the time passed, for resume to convert back.
				Slot.slotPrevTime=Time.timeSinceLevelLoad-Slot.slotPrevTime;
			}

			// Only a panel found at z 0 is moved, so after a pause ends this does work just once.
			if(igmb.transform.position.z==0){
				igmb.transform.position=new Vector3(igmb.transform.position.x, igmb.transform.position.y, 30);
			}
			if(igmo.transform.position.z==0){
				igmo.transform.position=new Vector3(igmo.transform.position.x, igmo.transform.position.y, 30);
			}
			if(igmq.transform.position.z==0){
				igmq.transform.position=new Vector3(igmq.transform.position.x, igmq.transform.position.y, 30);
			}
			if(succ.transform.position.z==0){
				succ.transform.position=new Vector3(succ.transform.position.x, succ.transform.position.y, 30);
			}
			if(llev.transform.position.z==0){
				llev.transform.position=new Vector3(llev.transform.position.x, llev.transform.position.y, 30);
			}
			if(fail.transform.position.z==0){
				fail.transform.position=new Vector3(fail.transform.position.x, fail.transform.position.y, 30);
			}
		}
	}

	void OnMouseDown(){
		// Pauses only from GAMEPLAY, so a tap while already paused does not convert the timer a
		// second time.
		if(GameLoop.gameState=="GAMEPLAY"){
			GameLoop.gameState="GAMEPAUSED";
			// Example: with slotPrevTime at 12 and 20 seconds since level load, it becomes 8.
			Slot.slotPrevTime=Time.timeSinceLevelLoad-Slot.slotPrevTime;
		}


	}



}
