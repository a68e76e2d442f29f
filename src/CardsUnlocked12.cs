/*
 * Tracks which of 22 cards are unlocked, keeping each flag as a PlayerPrefs integer under "m" plus
 * the card index, and shows the unlocked sprites, a count and the current card number. Start loads
 * star flags and unlock flags, repaints the cards and records the index of the canvas's last
 * child, which Update watches each frame. UnlockCard stores the first locked index, reloads and
 * repaints. forgetNew moves star flags from 1 to 2.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;


using UnityEngine.SceneManagement;

 public class CardsUnlocked12 : MonoBehaviour {
   
    public GameObject[] cards;
    public Sprite[] cardImages;
    public Text unlocked;
    public Text numCard;
    public GameObject canvas;
    public string pageNum;
    public int pages;
    /// <summary>
    /// Static, so every instance of the class shares it; Start reloads it from the "m" keys.
    /// </summary>
    public static int[] drivingRules = new int[22];

    /// <summary>
    /// Entry i holds the value under "m"+i+"unlocked"; only the first 22 entries are filled.
    /// </summary>
    public int[] drivingRulesCards=new int[26];
    
    public GameObject star;

    public void getStar() {
        for (int i = 0; i <= drivingRules.Length - 1; i++)
        {
            try
            {
                // GetInt yields 0 for a missing key, so an unset card reads as 0.
                drivingRulesCards[i] = PlayerPrefs.GetInt("m" + i + "unlocked");

            }
            catch
            {
                drivingRulesCards[i] = 0;
            }
        }
    }
    void Start()
   {
        getStar();

        getAnsw();
       
      unlockedCardsAtBegin();
        // Update reads the child at this index and must see it set first; with 6 children it is 5.
        pages = canvas.transform.childCount - 1;
        
    }
    public void getAnsw()
    {
        for (int i = 0; i <= drivingRules.Length-1; i++)
        {
            try
            {
                drivingRules[i] = PlayerPrefs.GetInt("m" + i);

            }
            catch
            {
                drivingRules[i] = 0;
            }
        }
    }
    public void setAnsw(int i)
    { 
        
            PlayerPrefs.SetInt("m" + i, 1);
            getAnsw();
        
    }
    public void unlockedCardsAtBegin()
    {
        for (int i = 0; i <= drivingRules.Length - 1; i++)
        {
            if (drivingRules[i] == 1)
            {
                

                // cards and cardImages need at least 22 entries, paired by index.
                cards[i].GetComponent<Image>().sprite = cardImages[i];
               
            
            
            
            }
        }
        setUnlockedText();


    }

    public void UnlockCard()
    {
        for (int i = 0; i <= drivingRules.Length - 1; i++)
        {


            if (drivingRules[i] == 0)
            {
     
                // Example: with flags 1,0,... i is 1, so "m1" becomes 1 and the break stops the
                // scan.
                setAnsw(i);
                unlockedCardsAtBegin();
                break;
            }
            // Reached only when no entry up to the last was 0.
            if(i==drivingRules.Length-1)
            {
                Debug.Log("All is unlocked");
            }
        }

    }
    public int createRandom(int range) {
        // The integer overload excludes the upper bound, giving 0 to range-1.
        return Random.Range(0, range);
    }
    public void setUnlockedText() {
        int cnt = 0;
        for (int i = 0; i <= drivingRules.Length - 1; i++)
        {
            // setAnsw stores 1, so with those values the sum counts unlocked cards, e.g. "Unlocked
            // 5/22".
            cnt = cnt + drivingRules[i];
        }
        unlocked.text = "Unlocked " + cnt + "/" + drivingRules.Length;
        
    }
    void Update() {
        // The card text is rewritten only when the last child's name changes, e.g. "12" gives
        // "Card 12/22".
        if (pageNum != canvas.transform.GetChild(pages).name.ToString()) {
         
            pageNum = canvas.transform.GetChild(pages).name.ToString();
            numCard.text = "Card " + pageNum + "/" + drivingRules.Length;
         
        }
        
    
    
    }
    public void  forgetNew() {
        for (int i = 0; i <= drivingRules.Length - 1; i++)
        {
            if (drivingRulesCards[i] == 1) {

                // Only entries that read 1 at the last getStar are moved to 2.
                PlayerPrefs.SetInt("m" + i + "unlocked",2);
            }
        }
    }
    
}
