using UnityEngine;

/// <summary>
/// Slots 0..4 are on one side and 5..9 on the other; 10 means every slot is full.
/// </summary>
public class Slot : MonoBehaviour {
	private GameObject leftSlot;
	private GameObject rightSlot;
	public static float slotPrevTime;
	private Vector3 cubesLeftStart;
	private Vector3 cubesLeftEnd;
	private Vector3 cubesRightStart;
	private Vector3 cubesRightEnd;
	private GameObject mainObject;
	public static GameObject[] slots;
	public static Transform m20;
	//initialization - slots are placed according to the camera aspect ratio
	void Start () {
		slotPrevTime = Time.timeSinceLevelLoad;
		slots = new GameObject[10];
		m20 = GameObject.Find("M20").transform;
		//Find slots and adjust their positions accordingly
		leftSlot = GameObject.Find ("LeftSlot");
		rightSlot = GameObject.Find ("RightSlot");
		// Positions scale with aspect against 4:3, so at 16:9 the offset is 1.7778/1.3333*9.1 ≈
		// 12.1.
		leftSlot.transform.position = new Vector3(Camera.main.aspect/1.3333f * 9.1f, leftSlot.transform.position.y, leftSlot.transform.position.z);
		rightSlot.transform.position = new Vector3(Camera.main.aspect/1.3333f * -9.1f, rightSlot.transform.position.y, rightSlot.transform.position.z);
		mainObject = GameObject.Find ("MainObject");
	}
	//Let's check upon game state each frame
	void Update () {
		//Only bring cubes down in the gameplay state
		if (GameLoop.gameState == "GAMEPLAY") {
			//Lets see when next time they need to be brought down
			GameObject slotCube;
			// The interval shrinks as the level rises: at level 20 it is diffDeltaTime*1.0, at
			// level 0 diffDeltaTime*1.1.
			float diff = GameLoop.diffDeltaTime * (1.1f - GameLoop.curLevel / 200.0f);
			// Resetting the timer before the slot check means a failure also restarts the wait.
			if (slotPrevTime + diff < Time.timeSinceLevelLoad) {
				//Set the next slot bring down time
				slotPrevTime = Time.timeSinceLevelLoad;
				//Find empty slot
				int emptySlot = findEmptySlot();
				if (emptySlot != 10) {
					if (emptySlot < 5) {
						// New slot cubes clone a prefab under AllCubes named after a random table
						// cube, and stack 1.8 units lower per index.
						slots[emptySlot] = (GameObject) Object.Instantiate(GameObject.Find(nextCubeInSlot()), 
						                                                   new Vector3(Camera.main.aspect/1.3333f * 11.5f, 6 - emptySlot * 1.8f, -12), 
						                                                   Quaternion.Euler(0,75,0));
						slots[emptySlot].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
					}
					else {
						slots[emptySlot] = (GameObject) Object.Instantiate(GameObject.Find(nextCubeInSlot()), 
						                                                   new Vector3(Camera.main.aspect/1.3333f * -11.5f, 6 - (emptySlot - 5) * 1.8f, -12), 
						                                                   Quaternion.Euler(0,15,0));
						slots[emptySlot].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
					}

				}
				else {
					//if no empty slot - we loosed
					if (GameLoop.sounds) {
						GameLoop.failedSound.Play();  
                    }
					// The round is lost only when a new cube is due and all ten slots are full.
					GameLoop.gameState = "GAMEFAILED";
				}
			}
			for (int i = 0; i < 5; i++) {
				if (slots[i] != null) {
					slotCube = slots[i];
					//Check if game object reached end
					if (slotCube.transform.position.x > Camera.main.aspect/1.3333 * 9.8) { 
						slotCube.transform.Translate(-Vector3.forward * Time.deltaTime);
						slotCube.transform.position = new Vector3(slotCube.transform.position.x,
						                                          slotCube.transform.position.y,
						                                          -12);
					}
				}
			}
			for (int i = 5; i < 10; i++) {
				if (slots[i] != null) {
					slotCube = slots[i];
					//Check if game object reached end
					if (slotCube.transform.position.x < Camera.main.aspect/1.3333 * -9.8) { 
						slotCube.transform.Translate(Time.deltaTime, 0,0);
						slotCube.transform.position = new Vector3(slotCube.transform.position.x,
						                                          slotCube.transform.position.y,
						                                          -12);
					}
				}
			}
		}
	}
	//Good old linear search :)
	private int findEmptySlot() {
		// Returns the lowest free index, so slots fill in order.
		for (int i = 0; i < 10; i++) {
			if (slots[i] == null) {
				return i;
			}
		}
		return 10;
	}
	//Check the slot is current slot array
	public static bool isCubeInTheSlot(GameObject obj) {
		for (int i = 0; i < 10; i++) {
			if (slots[i] != null) {
				if (slots[i].GetInstanceID() == obj.GetInstanceID()) {
					return true;
				}
			}
		}
		return false;
	}
	//Find out next cube which appears in slot
	private string nextCubeInSlot() {
		if (GameLoop.gameState == "GAMEPLAY") {
			// Random.Range(0,count) excludes count, so any child can be picked.
			int cubesCount = mainObject.transform.childCount;
			string cubeName = mainObject.transform.GetChild(Random.Range(0,cubesCount)).gameObject.transform.name;
			// Cuts the last 7 characters from the child name to get the prefab name.
			cubeName = cubeName.Substring(0, cubeName.Length - 7);
			cubeName = "AllCubes/" + cubeName;
			return (cubeName);
		}
		return string.Empty;
	}
	
	/// <summary>
	/// Removes every slot cube and charges 20 each while the score allows.
	/// </summary>
	public static void ClearSlots() {
		GameObject slotCube;
		for (int i = 0; i < 10; i++) {
			if (slots[i] != null) {
				slotCube = slots[i];
				//Remove the gameobject
				Destroy(slotCube);
                //if not zero the score
				if (GameLoop.score >= 20) {
					GameLoop.score -= 20;
					Transform minusPoints = (Transform) Object.Instantiate(m20, 
					                                               new Vector3(slotCube.transform.position.x,
					            slotCube.transform.position.y,
					            slotCube.transform.position.z + 1), 
					                                               Quaternion.identity);
					ParticleEmitter pe = minusPoints.GetComponent<ParticleEmitter>();
					pe.emit = true;
				}
			}
		}
	}
}
