/*
 * Manages 14 card unlock flags under PlayerPrefs keys "j0" to "j13". Start loads the flags, sets
 * unlocked card sprites and updates the count text. Each Update shows the card number, taken from
 * the name of the canvas's last child. These arrays are per instance, unlike the static ones in
 * the other classes.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardsUnlocked9 : MonoBehaviour {

	public GameObject[] cards;
	public Sprite[] cardImages;
	public int[] drivingRules = new int[14];
	/// <summary>
	/// Only the first 14 slots are used.
	/// </summary>
	public int[] drivingRulesCards = new int[26];
	public Text unlocked;
	public Text numCard;
	public GameObject canvas;
	public string pageNum;
	public int pages;
	public GameObject star;
	
	public void getStar()
	{
		for(int i = 0 ; i<=drivingRules.Length-1;i++)
		{
			try{
				// A missing key reads as 0 by default.
				drivingRulesCards[i] = PlayerPrefs.GetInt("j"+i.ToString()+"unlocked");
			}
			catch
			{
				drivingRulesCards[i] = 0;
			}
		}
	}
	
	void Start () {
		getStar();
		getAnsw ();
		unlockedCardsAtBegin ();
		pages = canvas.transform.childCount - 1;
	}

	public void getAnsw()
	{
		for(int i = 0 ; i<=drivingRules.Length-1;i++)
		{
			try{
				drivingRules[i] = PlayerPrefs.GetInt("j"+i.ToString());
			}
			catch
			{
				drivingRules[i] = 0;
			}
		}
	}
	
	public void setAnsw(int index)
	{
		PlayerPrefs.SetInt ("j" + index.ToString (), 1);
		getAnsw ();
	}
	
	
	public void unlockedCardsAtBegin()
	{
		for (int i = 0; i <= drivingRules.Length - 1; i++) {
			if(drivingRules[i] == 1)
			{
				// Entries holding 2 or other values keep their current sprite.
				cards[i].gameObject.GetComponent<Image>().sprite = cardImages[i];
			}
		}
		setUnlockedText ();
	}

	public void UnlockCard()
	{
		for (int i = 0; i <= drivingRules.Length - 1; i++) {
			// Example: with entries 0 to 4 at 1, index 5 becomes 1 and the count text refreshes.
			if(drivingRules[i] == 0)
			{
				setAnsw(i);
				unlockedCardsAtBegin();
				break;
			}

			if(i == drivingRules.Length - 1)
			{
				Debug.Log("All is unlocked");
			}
		}
	}
	
	public int createRandom(int num)
	{
		return Random.Range (0, num);
	}
	
	public void setUnlockedText()
	{
		int temp = 0;
		for(int i = 0 ; i <= drivingRules.Length -1 ; i++)
		{
			temp += drivingRules[i];
		}
		// Nine unlocked gives "Unlocked 9/14".
		unlocked.text = "Unlocked " + temp.ToString() + "/" + drivingRules.Length.ToString();
	}

	
	void Update () {
		if(pageNum != canvas.transform.GetChild(pages).name.ToString())
		{
			pageNum = canvas.transform.GetChild(pages).name.ToString();
			// A last child named 3 gives "Card 3/14".
			numCard.text = "Card "+ pageNum +"/"+drivingRules.Length;
		}
	}

	public void forgetNew()
	{
		for(int i = 0 ; i<=drivingRules.Length-1;i++)
		{
			// Stored value 1 becomes 2. The array is not re-read here.
			if(drivingRulesCards[i] == 1)
			{
				PlayerPrefs.SetInt("j" + i.ToString() + "unlocked",2);
			}
		}
	}
}
