using UnityEngine;


public class menuScripts : MonoBehaviour {


	public GameObject loading;




	public void beginLevel(){
		newCards.updateNow ();
		loading.SetActive (true);
		Application.LoadLevel("game");
	}

	public void showLevel(int a){


		if (a == 3 ){
			scrollSet.scrollvalue = 0.0f; //3
		}

		if (a == 4 ){
			scrollSet.scrollvalue = 0.0833f; //4
		}

		if (a == 5 ){
			scrollSet.scrollvalue = 0.1666f; //5
		}

		if (a == 6 ){
			scrollSet.scrollvalue = 0.2499f; //6
		}

		if (a == 7 ){
			scrollSet.scrollvalue = 0.3333f; //7
		}
		
		if (a == 8 ){
			scrollSet.scrollvalue = 0.4166f; // 8
		}

		if (a == 9 ){
			scrollSet.scrollvalue = 0.4999f; //9 
		}
		
		if (a == 10 ){
			scrollSet.scrollvalue = 0.5833f; //10
		}

		if (a == 11 ){
			scrollSet.scrollvalue = 0.6666f; //11
		}

		
		if (a == 12 ){
			scrollSet.scrollvalue = 0.7499f; // 12
			Debug.Log ("value set");
		}
		
		if (a == 13 ){
			scrollSet.scrollvalue = 0.8333f; //13
		}
		
		if (a == 14 ){
			scrollSet.scrollvalue = 0.9166f; // 14
		}

		if (a == 15 ){
			scrollSet.scrollvalue = 0.9999f; // 15
		}

		loading.SetActive (true);
		Application.LoadLevel(a);
		
	}


}
