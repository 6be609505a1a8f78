using UnityEngine;

/// <summary>
/// Selection state machine: nextSelectedTile 0 means none picked, 1 one, 2 two; three cubes with
/// equal names are removed.
/// </summary>
public class SelectCube : MonoBehaviour {
	private Transform cubeExplosion;
	private Transform scoreExplosion;
	private Transform p100;
	private Transform m10;
	//Just for efficeny -> saving t cube explosion into proper transform variable ;)
	void Start () {
		// These names must exist in the scene or Start throws.
		cubeExplosion = GameObject.Find("CubeExplosion").transform;
		scoreExplosion = GameObject.Find("ScoreExplosion").transform;
		p100 = GameObject.Find("P100").transform;
		m10 = GameObject.Find("M10").transform;
	}
	//When user clicks up on the gameobject
	void OnMouseUp() {
		//And we are are in a proper gamestate
		if (GameLoop.gameState == "GAMEPLAY") {
			// Cubes match by GameObject name; instance IDs stop the same cube counting twice.
			switch (GameLoop.nextSelectedTile) {
				//If none selected
			case 0: 
				//Save current selected tile
				GameLoop.selectedTile1 = gameObject;
				//Augment it with selection
				GameLoop.selectedTile1.AddComponent<PulseCube>();
				//Play selection sound if user wants
				if (GameLoop.sounds) {
					GameLoop.cubeSelectSound.Play(); 
				}
				//Set that from this point on we wait for a second one click
				GameLoop.nextSelectedTile = 1;
				break;
				//If 1 is already selected
			case 1:
				//If both cubes are the same lets play ;)
				if (GameLoop.selectedTile1.name == gameObject.name) {
					//Check that not the same cube was selected twice
					if (GameLoop.selectedTile1.GetInstanceID() != gameObject.GetInstanceID()) {
						//save the second selection
						GameLoop.selectedTile2 = gameObject;
						//augment it
						GameLoop.selectedTile2.AddComponent<PulseCube>();
						//play selection sound if needed
						if (GameLoop.sounds) {
							GameLoop.cubeSelectSound.Play(); 
                        }
						GameLoop.nextSelectedTile = 2;
					}
				}

				//Otherwise nothing special just selects the second cube intead of 1
				else {
					//Of course remove selection augmentation from previously selected 1st cube
					Destroy(GameLoop.selectedTile1.GetComponent<PulseCube>());
					//keep track of the slot/desktop borning ;)
					if (Slot.isCubeInTheSlot(GameLoop.selectedTile1)) {
						GameLoop.selectedTile1.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
					}
					else {
						GameLoop.selectedTile1.transform.localScale = new Vector3(1f, 1f, 1f);
					}
					//Select new cube instead ;)
					GameLoop.selectedTile1 = gameObject;
					//Augment it
					GameLoop.selectedTile1.AddComponent<PulseCube>();
					//Play selection sound if needed
					if (GameLoop.sounds) {
						GameLoop.cubeSelectSound.Play(); 
                    }
					//Set that it is now single selection again
					GameLoop.nextSelectedTile = 1;
				}

				break;
			case 2:
				//Again if both same - correct selection
				if (GameLoop.selectedTile1.name == gameObject.name) {
					//if not same instance id
					if (GameLoop.selectedTile1.GetInstanceID() != gameObject.GetInstanceID() && GameLoop.selectedTile2.GetInstanceID() != gameObject.GetInstanceID()) {
						//Play cube selection sound if needed
						if (GameLoop.sounds) {
							GameLoop.cubeSelectSound.Play();  
                        }
						//play cube removal sound if needed
						if (GameLoop.sounds) {
							GameLoop.cubeRemoveSound.Play(); 
                        }
						Transform explode;
						
						// Table cubes give +100 and lower the table count; slot cubes cost 10,
						// never taking the score below zero.
						if (!Slot.isCubeInTheSlot(gameObject)) {
							//Decrease cube counter
							GameLoop.numOfCubesOnTable --;
							//Add some points for nice work if cube was not on the slot
							GameLoop.score += 100;
							//Add some score points popup effect
							Transform g100 = (Transform) Object.Instantiate(scoreExplosion, 
							                                                new Vector3(-3f,5.7f,0.5f), 
							                                                Quaternion.identity);
							ParticleEmitter pe = g100.GetComponent<ParticleEmitter>();
							pe.emit = true;
						}
						else {
							if (GameLoop.score >= 10) { 
								GameLoop.score -= 10;
								Transform minusScore = (Transform) Object.Instantiate(scoreExplosion, 
								                                               new Vector3(-3.3f,5.7f,0.5f), 
								                                               Quaternion.identity);
								ParticleEmitter pe = minusScore.GetComponent<ParticleEmitter>();
								pe.emit = true;
							}
						}

						// Cubes with x inside -9..9 are on the table and show the plus popup;
						// outside they are in a slot and show the minus popup.
						if (gameObject.transform.position.x > -9) {
							if (gameObject.transform.position.x < 9) {
								explode = (Transform) Object.Instantiate(cubeExplosion, 
								                                         new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z), 
								                                         Quaternion.identity);
								Transform plusPoints = (Transform) Object.Instantiate(p100, 
								                                                new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + 5), 
								                                                Quaternion.identity);
								ParticleEmitter pe = plusPoints.GetComponent<ParticleEmitter>();
								pe.emit = true;
							}
							else {
								explode = (Transform) Object.Instantiate(cubeExplosion, 
								                                         new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + 1), 
								                                         Quaternion.identity);
								Transform minusPoints = (Transform) Object.Instantiate(m10, 
								                                               new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + 1), 
								                                               Quaternion.identity);
								ParticleEmitter pe = minusPoints.GetComponent<ParticleEmitter>();
								pe.emit = true;
							}
						}
						else {
							explode = (Transform) Object.Instantiate(cubeExplosion, 
							                                         new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + 1), 
							                                         Quaternion.identity);
							Transform minusPoints = (Transform) Object.Instantiate(m10, 
							                                               new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z + 1), 
							                                               Quaternion.identity);
							ParticleEmitter pe = minusPoints.GetComponent<ParticleEmitter>();
							pe.emit = true;
						}
						ParticleEmitter pe1 = explode.GetComponent<ParticleEmitter>();
						pe1.emit = true;
						//Removal of cube - as we found a match
						Destroy (gameObject);
						//One cube less
						if (!Slot.isCubeInTheSlot(GameLoop.selectedTile1)) {
							//Decrease cube counter
							GameLoop.numOfCubesOnTable --;
							//Add some points for nice work if cube was not on the slot
							GameLoop.score += 100;
						}
						else {
							if (GameLoop.score >= 10) { 
								GameLoop.score -= 10;
							}
						}
						if (GameLoop.selectedTile1.transform.position.x > -9) {
							if (GameLoop.selectedTile1.transform.position.x < 9) {
								explode = (Transform) Object.Instantiate(cubeExplosion, 
								                                                new Vector3(GameLoop.selectedTile1.transform.position.x, GameLoop.selectedTile1.transform.position.y, GameLoop.selectedTile1.transform.position.z), 
								                                                Quaternion.identity);
								Transform plusPoints = (Transform) Object.Instantiate(p100, 
								                                                new Vector3(GameLoop.selectedTile1.transform.position.x, GameLoop.selectedTile1.transform.position.y, GameLoop.selectedTile1.transform.position.z + 5), 
								                                                Quaternion.identity);
								ParticleEmitter pe = plusPoints.GetComponent<ParticleEmitter>();
								pe.emit = true;
							}
							else {
								explode = (Transform) Object.Instantiate(cubeExplosion, 
								                                                new Vector3(GameLoop.selectedTile1.transform.position.x, GameLoop.selectedTile1.transform.position.y, GameLoop.selectedTile1.transform.position.z + 1), 
								                                                Quaternion.identity);
								Transform minusPoints = (Transform) Object.Instantiate(m10, 
								                                               new Vector3( GameLoop.selectedTile1.transform.position.x, GameLoop.selectedTile1.transform.position.y, GameLoop.selectedTile1.transform.position.z + 1), 
								                                               Quaternion.identity);
								ParticleEmitter pe = minusPoints.GetComponent<ParticleEmitter>();
								pe.emit = true;
							}
						}
						else {
							explode = (Transform) Object.Instantiate(cubeExplosion, 
							                                         new Vector3(GameLoop.selectedTile1.transform.position.x, GameLoop.selectedTile1.transform.position.y, GameLoop.selectedTile1.transform.position.z + 1), 
							                                         Quaternion.identity);
							Transform minusPoints = (Transform) Object.Instantiate(m10, 
							                                               new Vector3(GameLoop.selectedTile1.transform.position.x, GameLoop.selectedTile1.transform.position.y, GameLoop.selectedTile1.transform.position.z + 1), 
							                                               Quaternion.identity);
							ParticleEmitter pe = minusPoints.GetComponent<ParticleEmitter>();
							pe.emit = true;
						}
						pe1 = explode.GetComponent<ParticleEmitter>();
						pe1.emit = true;
						//Remove first one
				        Destroy (GameLoop.selectedTile1);
						//One cube less
						if (!Slot.isCubeInTheSlot(GameLoop.selectedTile2)) {
							//Decrease cube counter
							GameLoop.numOfCubesOnTable --;
							//Add some points for nice work if cube was not on the slot
							GameLoop.score += 100;
						}
						else {
							if (GameLoop.score >= 10) { 
								GameLoop.score -= 10;
							}
						}
						if (GameLoop.selectedTile2.transform.position.x > -9) {
							if (GameLoop.selectedTile2.transform.position.x < 9) {
								explode = (Transform) Object.Instantiate(cubeExplosion, 
								                                         new Vector3(GameLoop.selectedTile2.transform.position.x, GameLoop.selectedTile2.transform.position.y, GameLoop.selectedTile2.transform.position.z), 
								                                         Quaternion.identity);
								Transform plusPoints = (Transform) Object.Instantiate(p100, 
								                                                new Vector3(GameLoop.selectedTile2.transform.position.x, GameLoop.selectedTile2.transform.position.y, GameLoop.selectedTile2.transform.position.z + 5), 
								                                                Quaternion.identity);
								ParticleEmitter pe = plusPoints.GetComponent<ParticleEmitter>();
								pe.emit = true;
							}
							else {
								explode = (Transform) Object.Instantiate(cubeExplosion, 
								                                         new Vector3(GameLoop.selectedTile2.transform.position.x, GameLoop.selectedTile2.transform.position.y, GameLoop.selectedTile2.transform.position.z + 1), 
								                                         Quaternion.identity);
								Transform minusPoints = (Transform) Object.Instantiate(m10, 
								                                               new Vector3(GameLoop.selectedTile2.transform.position.x, GameLoop.selectedTile2.transform.position.y, GameLoop.selectedTile2.transform.position.z + 1), 
								                                               Quaternion.identity);
								ParticleEmitter pe = minusPoints.GetComponent<ParticleEmitter>();
								pe.emit = true;
							}
						}
						else {
							explode = (Transform) Object.Instantiate(cubeExplosion, 
							                                         new Vector3(GameLoop.selectedTile2.transform.position.x, GameLoop.selectedTile2.transform.position.y, GameLoop.selectedTile2.transform.position.z + 1), 
							                                         Quaternion.identity);
							Transform minusPoints = (Transform) Object.Instantiate(m10, 
							                                               new Vector3(GameLoop.selectedTile2.transform.position.x, GameLoop.selectedTile2.transform.position.y, GameLoop.selectedTile2.transform.position.z + 1), 
							                                               Quaternion.identity);
							ParticleEmitter pe = minusPoints.GetComponent<ParticleEmitter>();
							pe.emit = true;
						}
						pe1 = explode.GetComponent<ParticleEmitter>();
						pe1.emit = true;
						//Remove second one
						Destroy (GameLoop.selectedTile2);
						//And bring back single selection
						GameLoop.nextSelectedTile = 0;

					}
				}
				//Again if second cube was not correct at all
				else {
					//Again remove selection from GameLoop.selectedTile1
					Destroy(GameLoop.selectedTile1.GetComponent<PulseCube>());
					//keep track of the slot/desktop borning ;)
					if (Slot.isCubeInTheSlot(GameLoop.selectedTile1)) {
						GameLoop.selectedTile1.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
					}
					else {
						GameLoop.selectedTile1.transform.localScale = new Vector3(1f, 1f, 1f);
					}
					//remove selection from GameLoop.selectedTile2
					Destroy(GameLoop.selectedTile2.GetComponent<PulseCube>());
					//keep track of the slot/desktop borning ;)
					if (Slot.isCubeInTheSlot(GameLoop.selectedTile2)) {
						GameLoop.selectedTile2.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
					}
					else {
						GameLoop.selectedTile2.transform.localScale = new Vector3(1f, 1f, 1f);
					}
					//Selected tile 1 is 2nd selection again in this case ;)
					GameLoop.selectedTile1 = gameObject;
					//Add that mark
					GameLoop.selectedTile1.AddComponent<PulseCube>();
					//Play that select sound if allowed
					if (GameLoop.sounds) {
						GameLoop.cubeSelectSound.Play(); 
                    }
					//Signalize that single selection again ;)
					GameLoop.nextSelectedTile = 1;
				}
				break;
			}
		}
	}
}
