/*
 * Fades the attached Image out on wake, waits four seconds, fades it back in, then loads the main
 * scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Splash_script : MonoBehaviour {

	void Awake() 
	{


		GetComponent<Image>().CrossFadeAlpha (0.0f, 1.0f, true);
		StartCoroutine(WaitLoad());
	}


	void Update () {
		

	}

	IEnumerator WaitLoad(){
		yield return new WaitForSeconds(4.0f);
		
		GetComponent<Image>().CrossFadeAlpha (1.0f, 1.0f, true);
		// Outlasts the one-second fade.
		yield return new WaitForSeconds( 1.05f);
		SceneManager.LoadScene("main");


	}
}
