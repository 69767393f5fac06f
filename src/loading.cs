/*
 * Each time it is enabled, fills obj from empty to full over timeEnd seconds, then switches
 * between the game and main scenes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class loading : MonoBehaviour {

	public Image obj;
	private float timeEnd = 2f;
	private float waitTime = 5f;
	// Use this for initialization
	void OnEnable () 
	{
		obj.fillAmount=0f;
		StartCoroutine("SetUpGunLoad");
	}
	
	IEnumerator SetUpGunLoad()
	{
		float time = 0f;
		float countSec =0f;
		while (time < timeEnd)
		{

			time += Time.deltaTime;
			countSec +=Time.deltaTime;
			obj.fillAmount = time / timeEnd;
			if(countSec > 1f)
			{
				countSec =0f;
			}

			yield return new WaitForFixedUpdate();
		}
		// From game it returns to main; from any other scene it loads game.
		if(Application.loadedLevelName=="game")
			SceneManager.LoadScene("main");
		else
			SceneManager.LoadScene("game");
	}
	
}
