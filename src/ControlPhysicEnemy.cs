/*
 * Relays hits on an enemy's physics collider to its root object, which handles dying, z moves and
 * wall contact.
 */
using UnityEngine;

public class ControlPhysicEnemy : MonoBehaviour {

	public bool allowWall;

	bool hasStomp;
	int ir;
	int il;

	// Use this for initialization
	void Start () {
		ir = 1;
		il = 1;
	}
	
	void OnTriggerExit(Collider other){
		if (other.tag == "rock") {
			transform.root.SendMessage("OnDeActWall");
		}
	}

	/// <summary>
	/// ir and il each become -1 once their side is stomped; their product is negative only while
	/// exactly one side has been stomped, and only then does a foot contact destroy the enemy at
	/// once.
	/// </summary>
	public void OnStomp(string g){
		if (g == "right") {
			ir = -1;
		} else if(g == "left"){
			il = -1;
		}
	}
	void OnTriggerEnter(Collider other){
		if (other.tag == "checkfoot") {
			if(il*ir<0){
				transform.root.SendMessage("OnDestroyNow");
			}
		}else if(other.tag == "mele" || other.tag=="rotate"){
			transform.root.SendMessage("OnCreepDie");
		}else if(other.tag == "ranger"){
			other.SendMessage("OnDestroySelf");
			transform.root.SendMessage("OnCreepDie");
		}else if(other.tag == "player"){
			transform.root.SendMessage("OnCreepDie");
			transform.root.SendMessage("OnMoveZ");
			other.SendMessage("OnGetEnemy");
		}else if(other.tag == "flash"){
			transform.root.SendMessage("OnMoveZ");
		}else if(other.tag == "rock" && allowWall){
			transform.root.SendMessage("OnActWall");
		}

	}
}
