/*
 * Menu buttons: each shows the loading object and then asks for a level. beginLevel first asks the
 * badge for a recount, and showLevel first stores where the overview's scrollbar should stand.
 */
using UnityEngine;


public class menuScripts : MonoBehaviour {


	public GameObject loading;




	public void beginLevel(){
		newCards.updateNow ();
		loading.SetActive (true);
		Application.LoadLevel("game");
	}

	/// <summary>
	/// Each stored value is about (level − 3) / 12, spreading pages 3 to 15 over 0 to 1: level 9
	/// gives 6/12 ≈ 0.4999. Any other level keeps the old value but is still loaded.
	/// </summary>
	public void showLevel(int level){


		if (level == 3 ){
			scrollSet.scrollvalue = 0.0f; //3
		}

		if (level == 4 ){
			scrollSet.scrollvalue = 0.0833f; //4
		}

		if (level == 5 ){
			scrollSet.scrollvalue = 0.1666f; //5
		}

		if (level == 6 ){
			scrollSet.scrollvalue = 0.2499f; //6
		}

		if (level == 7 ){
			scrollSet.scrollvalue = 0.3333f; //7
		}
		
		if (level == 8 ){
			scrollSet.scrollvalue = 0.4166f; // 8
		}

		if (level == 9 ){
			scrollSet.scrollvalue = 0.4999f; //9 
		}
		
		if (level == 10 ){
			scrollSet.scrollvalue = 0.5833f; //10
		}

		if (level == 11 ){
			scrollSet.scrollvalue = 0.6666f; //11
		}

		
		if (level == 12 ){
			scrollSet.scrollvalue = 0.7499f; // 12
			Debug.Log ("value set");
		}
		
		if (level == 13 ){
			scrollSet.scrollvalue = 0.8333f; //13
		}
		
		if (level == 14 ){
			scrollSet.scrollvalue = 0.9166f; // 14
		}

		if (level == 15 ){
			scrollSet.scrollvalue = 0.9999f; // 15
		}

		loading.SetActive (true);
		Application.LoadLevel(level);
		
	}


}
