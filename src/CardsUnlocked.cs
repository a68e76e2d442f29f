/*
 * Tracks which of 26 cards are unlocked, keeping each flag as a PlayerPrefs integer under "a" plus
 * the card index, and shows the unlocked sprites, an unlocked count and the current card number.
 * Start loads the star flags and the unlock flags, repaints the cards, then records the index of
 * the canvas's last child for Update to watch. UnlockCard stores the first locked index, reloads
 * and repaints. forgetNew moves star flags from 1 to 2.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;


using UnityEngine.SceneManagement;

 public class CardsUnlocked : MonoBehaviour {
   
    public GameObject[] cards;
    public Sprite[] cardImages;
    public Text unlocked;
    public Text numCard;
    public GameObject canvas;
    public string pageNum;
    public int pages;
    /// <summary>
    /// Entry i holds the value stored under "a"+i, and the array length sets how far every loop
    /// runs.
    /// </summary>
    public int[] drivingRules = new int[26];

    /// <summary>
    /// Entry i holds the value under "a"+i+"unlocked"; Update shows the star only when it is 1.
    /// </summary>
    public int[] drivingRulesCards=new int[26];
    
    public GameObject star;

    public void getStar() {
        for (int i = 0; i <= drivingRules.Length - 1; i++)
        {
            try
            {
                // GetInt yields 0 for a missing key, so a card that was never stored reads as
                // locked.
                drivingRulesCards[i] = PlayerPrefs.GetInt("a" + i + "unlocked");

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
        // Update reads the child at this index, so it is set here before the first frame; with 5
        // children it is 4.
        pages = canvas.transform.childCount - 1;
        
    }
    public void getAnsw()
    {
        for (int i = 0; i <= drivingRules.Length-1; i++)
        {
            try
            {
                drivingRules[i] = PlayerPrefs.GetInt("a" + i);

            }
            catch
            {
                drivingRules[i] = 0;
            }
        }
    }
    public void setAnsw(int i)
    { 
        
            PlayerPrefs.SetInt("a" + i, 1);
            getAnsw();
        
    }
    public void unlockedCardsAtBegin()
    {
        for (int i = 0; i <= drivingRules.Length - 1; i++)
        {
            if (drivingRules[i] == 1)
            {
                

                // cards and cardImages need at least 26 entries, paired by index.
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
     
                // Example: with flags 1,1,0,... i is 2, so "a2" becomes 1 and the break stops the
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
            // 3/26".
            cnt = cnt + drivingRules[i];
        }
        unlocked.text = "Unlocked " + cnt + "/" + drivingRules.Length;
        
    }
    void Update() {
        // The texts and star change only when the last child's name differs from the one seen
        // before.
        if (pageNum != canvas.transform.GetChild(pages).name.ToString()) {
            star.SetActive(false);
            pageNum = canvas.transform.GetChild(pages).name.ToString();
            numCard.text = "Card " + pageNum + "/" + drivingRules.Length;
            // The name is read as a 1-based card number; a child named "3" checks entry 2.
            if (drivingRulesCards[Convert.ToInt16(pageNum) - 1] == 1) {
                star.SetActive(true);
            }
        }
        
    
    
    }
    public void  forgetNew() {
        for (int i = 0; i <= drivingRules.Length - 1; i++)
        {
            if (drivingRulesCards[i] == 1) {

                // Only entries that read 1 at the last getStar are moved to 2, so the star stays
                // hidden once flags are reloaded.
                PlayerPrefs.SetInt("a" + i + "unlocked",2);
            }
        }
    }
    
}
