/*
 * Moves a boss projectile left 0.1 units per physics step and destroys it past x = -10. A melee
 * hit, or a ranger hit whose shot is also destroyed, swaps the skill graphic for the end graphic
 * and sends the end graphic OnReturnTime. A rotate contact removes it at once, and a player
 * contact sends OnGetEnemy to the player.
 */
using UnityEngine;

public class ControlSkillBoss : MonoBehaviour {

	public GameObject graphicSkill;
	public GameObject graphicEnd;
	public GameObject childS;
	// Use this for initialization
	void Start () {
		graphicSkill.SetActive(true);
		graphicEnd.SetActive(false);
	}

	void FixedUpdate(){
		if(transform.position.x > -10.0f){
			transform.Translate(-0.1f,0.0f,0.0f);
		}	else	{
			Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter(Collider other) {
		if(other.tag == "mele"){
			OnCreateEndSkill();
		}	else	if(other.tag == "ranger"){
			other.SendMessage("OnDestroySelf");
			OnCreateEndSkill();
		}	else	if(other.tag == "rotate"){
			Destroy(gameObject);
		}	else	if(other.tag == "player"){
			other.SendMessage("OnGetEnemy");
		}
	}

	private void OnCreateEndSkill(){
		graphicSkill.SetActive(false);
		graphicEnd.SetActive(true);
		graphicEnd.SendMessage("OnReturnTime");
	}

	private void OnDestroySelf(){
		// When childS is set, a copy of it is spawned where the projectile was.
		if(childS){
			Destroy(gameObject);
			Instantiate(childS,transform.position,childS.transform.rotation);
		}	else	{
			Destroy(gameObject);
		}
	}
}
