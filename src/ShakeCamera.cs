/*
 * Each OnSetShake adds 2 to shake and asks for the shake sound; while shake is positive, every
 * frame jitters the camera around its position saved on enable by up to shakeAmount and vibrates,
 * counting shake down by decreaseFactor per second.
 */
using UnityEngine;

public class ShakeCamera : MonoBehaviour {
	
	public Transform camTransform;
	public float shake;
	public float shakeAmount = 0.7f; 
	public float decreaseFactor = 1.0f;
	
	Vector3 originalPos;
	
	void Awake(){
		if (camTransform == null) {
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}
	}
	
	void OnEnable(){
		originalPos = camTransform.localPosition;
	}

	void OnSetShake (){
		gameObject.SendMessage ("INeedAudioSk");
		shake+=2;
	}
	// Update is called once per frame
	void Update () {
		if (shake > 0) {
			GameObject.Find ("VirateController").SendMessage ("OnCallVibrate");
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
			shake -= Time.deltaTime * decreaseFactor;
		} else {
			shake = 0f;
			camTransform.localPosition = originalPos;
		}
	}
} 
