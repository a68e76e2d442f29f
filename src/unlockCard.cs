/*
 * Shows card unlocks for a level and saves them in PlayerPrefs. Static methods set shared static
 * flags, and Update acts on each flag on a later frame and then clears it. Each level owns three
 * entries of cardCode and cards starting at level*3, shown in images[0], images[1] and images[2].
 * unlockCardz saves one card and shows it with animation autoplay on. checkUnlockCardz shows saved
 * cards with autoplay off. disableCardz hides all three cards when the level's first card is not
 * saved.
 */
using UnityEngine;
using System.Threading;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class unlockCard : MonoBehaviour {
    public string[] cardCode;
    public Sprite[] cards;
	public GameObject[] images;
	public int a1,a2,a3;
    /// <summary>
    /// These statics are shared by every instance, so whichever instance's Update runs first
    /// handles and clears each request.
    /// </summary>
    public static int levelz, cardz;
    public static bool startnow, checknow, disablenow;
    public int card1, card2, card3;
    public GameObject loading;

    // Update is called once per frame
    void Update() {
        if(startnow == true) {
            Debug.Log("Unlock a card now!!!!!");
            // Level 2, for example, gives indices 6, 7 and 8.
            a1 = levelz*3;
            a2 = levelz*3+1;
            a3 = levelz*3+2 ;
            
            if(cardz == 1) {
                // PlayerPrefs.GetInt returns 0 for a missing key, so the "unlocked" key is set
                // only when the card key was not yet 1.
                if(PlayerPrefs.GetInt(cardCode[a1]) == 0) {
                    PlayerPrefs.SetInt (cardCode[a1]+"unlocked", 1);
                }
                PlayerPrefs.SetInt (cardCode[a1], 1);
                images[0].GetComponent<Image> ().sprite = cards[a1];
                images[0].GetComponent<Animation>().playAutomatically = true;
			    images[0].SetActive(true);
            }
            if(cardz == 2) {
                if(PlayerPrefs.GetInt(cardCode[a2]) == 0) {
                    PlayerPrefs.SetInt (cardCode[a2]+"unlocked", 1);
                }
                PlayerPrefs.SetInt (cardCode[a2], 1);
                images[1].GetComponent<Image> ().sprite = cards[a2];
                images[1].GetComponent<Animation>().playAutomatically = true;
			    images[1].SetActive(true);
            }
            if(cardz == 3) {
                if(PlayerPrefs.GetInt(cardCode[a3]) == 0) {
                    PlayerPrefs.SetInt (cardCode[a3]+"unlocked", 1);
                }
                PlayerPrefs.SetInt (cardCode[a3], 1);
                images[2].GetComponent<Image> ().sprite = cards[a3];
                images[2].GetComponent<Animation>().playAutomatically = true;
			    images[2].SetActive(true);
            }

            // Clearing the flag makes each unlockCardz call run once.
            startnow = false;
        }


        if(checknow == true) {
            Debug.Log("Checked if cardss were unlocked");
            a1 = levelz*3;
            a2 = levelz*3+1;
            a3 = levelz*3+2 ;
            // Each card key holds 1 once unlockCardz has saved that card.
            card1 = PlayerPrefs.GetInt(cardCode[a1]);
            card2 = PlayerPrefs.GetInt(cardCode[a2]);
            card3 = PlayerPrefs.GetInt(cardCode[a3]);

            if(card1 == 1) {
                images[0].GetComponent<Image> ().sprite = cards[a1];
                // Autoplay is off here, unlike unlockCardz, because these cards were unlocked
                // earlier.
                images[0].GetComponent<Animation>().playAutomatically = false;
			    images[0].SetActive(true);
            }
            if(card2 == 1) {
                images[1].GetComponent<Image> ().sprite = cards[a2];
                images[1].GetComponent<Animation>().playAutomatically = false;
			    images[1].SetActive(true);
            }
            if(card3 == 1) {
                images[2].GetComponent<Image> ().sprite = cards[a3];
                images[2].GetComponent<Animation>().playAutomatically = false;
			    images[2].SetActive(true);
            }
            checknow = false;
        }
        
	     if(disablenow == true) {
            Debug.Log("Lock cards that were not unlocked");
            a1 = levelz*3;
            // Only the level's first card is read, and the hide below hides or keeps all three
            // cards together.
            card1 = PlayerPrefs.GetInt(cardCode[a1]);

            if(card1 == 0) {
                images[0].SetActive(false);
			    images[1].SetActive(false);
                images[2].SetActive(false);
                // Autoplay goes back to true, the state unlockCardz sets before showing a card.
                images[0].GetComponent<Animation>().playAutomatically = true; 
                images[1].GetComponent<Animation>().playAutomatically = true;
                images[2].GetComponent<Animation>().playAutomatically = true;  
            }
            disablenow = false;
        }
    }

    public static void unlockCardz(int level, int card) {
        levelz = level;
        cardz = card;
        startnow = true;
    }

    public static void checkUnlockCardz(int level) {
        levelz = level;
        checknow = true;
    }
    public static void disableCardz() {
        disablenow = true;
    }

    public void loadCards() {
        // The loading object is shown before the scene at build index 2 is loaded.
        loading.SetActive(true);
        Application.LoadLevel(2);
    }

}
