/*
 * Keeps a badge showing the sum of the "<prefix><i>unlocked" values across thirteen categories,
 * skipping any value of 2, using the same key names as getUnlocked. Start flags a recount and
 * finds the badge's two children. While the static addCard flag is set, FixedUpdate calls getAnsw,
 * which rereads every key and then calls countStars and countUnlockedStars to rebuild the static
 * numOfCards. A zero total hides the badge and leaves the flag set, so the reading repeats on
 * every fixed step. A nonzero total shows the badge and clears the flag until updateNow sets it
 * again.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

//gets the info from the PlayerPrefs and displays a counter
public class newCards : MonoBehaviour
{
     /// <summary>
     /// Child 1 is the count label and child 0 is the circle. Start finds them by position, so this
     /// object's first two children must stay in that order, and child 1 needs a Text component.
     /// </summary>
     GameObject counter, circle;
    /// <summary>
    /// Static, so every instance and every other class share one total; countUnlockedStars
    /// overwrites it on each recount.
    /// </summary>
    public static int numOfCards;
    /// <summary>
    /// Static recount request: set by Start and updateNow, and cleared by FixedUpdate only after it
    /// shows a nonzero count.
    /// </summary>
    public static bool addCard;
    public int[] unlockedNumStars = new int[13];
    /// <summary>
    /// Same per-category lengths as in getUnlocked; each length decides how many keys that category
    /// reads.
    /// </summary>
    public int[] a1card = new int[26];
    public int[] a2card = new int[25];
    public int[] a3card = new int[25];
    public int[] a4card = new int[13];
    public int[] a5card = new int[8];
    public int[] a6card = new int[17];
    public int[] a7card = new int[14];
    public int[] a8card = new int[29];
    public int[] a9card = new int[14];
    public int[] a10card = new int[6];
    public int[] a11card = new int[12];
    public int[] a12card = new int[22];
    public int[] a13card = new int[35];

    private void Start()
    {
        addCard = true;
        counter = gameObject.transform.GetChild(1).gameObject;
        circle = gameObject.transform.GetChild(0).gameObject; 
    }

    void FixedUpdate()
    {
       
        if(addCard ==true)
        {
            getAnsw();
            // With a zero total addCard stays true, so all thirteen categories are read again on
            // every fixed step until some value appears.
            if (numOfCards == 0)
            {
                circle.SetActive(false);
                counter.SetActive(false);
            }
            else
            {
                circle.SetActive(true);
                counter.SetActive(true);
                counter.GetComponent<Text>().text = numOfCards.ToString();
                // Cleared only here, so the badge keeps its number and stays visible until
                // updateNow asks for a recount.
                addCard = false;
            }
        }
        
        

    }   

    //when called from the unlockOptions.cs, counts how many new images you have
    public static void updateNow()
    {
        // Static, so one call affects every instance; the recount happens on each instance's next
        // FixedUpdate.
        addCard = true;
    }
    //gets alist of the images and checks which on you just unlocked
    public void getAnsw()
    {
        // Reads only the "unlocked" keys, with prefixes a to h and j to n as in getUnlocked; a key
        // that was never set reads as 0.
        for (int i = 0; i <= a1card.Length - 1; i++)
        {
            try
            {
                a1card[i] = PlayerPrefs.GetInt("a" + i.ToString()+"unlocked");
            }
            catch
            {
                a1card[i] = 0;
            }
        }

        for (int i = 0; i <= a2card.Length - 1; i++)
        {
            try
            {
                a2card[i] = PlayerPrefs.GetInt("b" + i.ToString()+"unlocked");
            }
            catch
            {
                a2card[i] = 0;
            }
        }

        for (int i = 0; i <= a3card.Length - 1; i++)
        {
            try
            {
                a3card[i] = PlayerPrefs.GetInt("c" + i.ToString() + "unlocked");
            }
            catch
            {
                a3card[i] = 0;
            }
        }

        for (int i = 0; i <= a4card.Length - 1; i++)
        {
            try
            {
                a4card[i] = PlayerPrefs.GetInt("d" + i.ToString() + "unlocked");
            }
            catch
            {
                a4card[i] = 0;
            }
        }

        for (int i = 0; i <= a5card.Length - 1; i++)
        {
            try
            {
                a5card[i] = PlayerPrefs.GetInt("e" + i.ToString() + "unlocked");
            }
            catch
            {
                a5card[i] = 0;
            }
        }

        for (int i = 0; i <= a6card.Length - 1; i++)
        {
            try
            {
                a6card[i] = PlayerPrefs.GetInt("f" + i.ToString()+"unlocked");
            }
            catch
            {
                a6card[i] = 0;
            }
        }

        for (int i = 0; i <= a7card.Length - 1; i++)
        {
            try
            {
                a7card[i] = PlayerPrefs.GetInt("g" + i.ToString() + "unlocked");
            }
            catch
            {
                a7card[i] = 0;
            }
        }

        for (int i = 0; i <= a8card.Length - 1; i++)
        {
            try
            {
                a8card[i] = PlayerPrefs.GetInt("h" + i.ToString() + "unlocked");
            }
            catch
            {
                a8card[i] = 0;
            }
        }

        for (int i = 0; i <= a9card.Length - 1; i++)
        {
            try
            {
                a9card[i] = PlayerPrefs.GetInt("j" + i.ToString() + "unlocked");
            }
            catch
            {
                a9card[i] = 0;
            }
        }

        for (int i = 0; i <= a10card.Length - 1; i++)
        {
            try
            {
                a10card[i] = PlayerPrefs.GetInt("k" + i.ToString() + "unlocked");
            }
            catch
            {
                a10card[i] = 0;
            }
        }

        for (int i = 0; i <= a11card.Length - 1; i++)
        {
            try
            {
                a11card[i] = PlayerPrefs.GetInt("l" + i.ToString() + "unlocked");
            }
            catch
            {
                a11card[i] = 0;
            }
        }

        for (int i = 0; i <= a12card.Length - 1; i++)
        {
            try
            {
                a12card[i] = PlayerPrefs.GetInt("m" + i.ToString() + "unlocked");
            }
            catch
            {
                a12card[i] = 0;
            }
        }

        for (int i = 0; i <= a13card.Length - 1; i++)
        {
            try
            {
                a13card[i] = PlayerPrefs.GetInt("n" + i.ToString() + "unlocked");
            }
            catch
            {
                a13card[i] = 0;
            }
        }
        countStars();
    }

    //if you get all the stars, there is a new notification on the unlockOption.cs
    public void countStars()
    {
        // A fresh array on every call, so repeated recounts from FixedUpdate do not add onto
        // earlier totals. Example: a1card holding 1, 1, 2 and a13card holding a single 1, with
        // zeros elsewhere, gives 2 for category 1 and 1 for category 13.
        unlockedNumStars = new int[13];
        for (int i = 0; i <= a1card.Length - 1; i++)
        {
            if (a1card[i] != 2)
                unlockedNumStars[0] = unlockedNumStars[0] + a1card[i];
        }
        for (int i = 0; i <= a2card.Length - 1; i++)
        {
            if (a2card[i] != 2)
                unlockedNumStars[1] = unlockedNumStars[1] + a2card[i];
        }
        for (int i = 0; i <= a3card.Length - 1; i++)
        {
            if (a3card[i] != 2)
                unlockedNumStars[2] = unlockedNumStars[2] + a3card[i];
        }
        for (int i = 0; i <= a4card.Length - 1; i++)
        {
            if (a4card[i] != 2)
                unlockedNumStars[3] = unlockedNumStars[3] + a4card[i];
        }
        for (int i = 0; i <= a5card.Length - 1; i++)
        {
            if (a5card[i] != 2)
                unlockedNumStars[4] = unlockedNumStars[4] + a5card[i];
        }
        for (int i = 0; i <= a6card.Length - 1; i++)
        {
            if (a6card[i] != 2)
                unlockedNumStars[5] = unlockedNumStars[5] + a6card[i];
        }
        for (int i = 0; i <= a7card.Length - 1; i++)
        {
            if (a7card[i] != 2)
                unlockedNumStars[6] = unlockedNumStars[6] + a7card[i];
        }
        for (int i = 0; i <= a8card.Length - 1; i++)
        {
            if (a8card[i] != 2)
                unlockedNumStars[7] = unlockedNumStars[7] + a8card[i];
        }
        for (int i = 0; i <= a9card.Length - 1; i++)
        {
            if (a9card[i] != 2)
                unlockedNumStars[8] = unlockedNumStars[8] + a9card[i];
        }
        for (int i = 0; i <= a10card.Length - 1; i++)
        {
            if (a10card[i] != 2)
                unlockedNumStars[9] = unlockedNumStars[9] + a10card[i];
        }
        for (int i = 0; i <= a11card.Length - 1; i++)
        {
            if (a11card[i] != 2)
                unlockedNumStars[10] = unlockedNumStars[10] + a11card[i];
        }
        for (int i = 0; i <= a12card.Length - 1; i++)
        {
            if (a12card[i] != 2)
                unlockedNumStars[11] = unlockedNumStars[11] + a12card[i];
        }
        for (int i = 0; i <= a13card.Length - 1; i++)
        {
            if (a13card[i] != 2)
                unlockedNumStars[12] = unlockedNumStars[12] + a13card[i];
        }
        countUnlockedStars();
    }

    public void countUnlockedStars()
    {
        // Reset before summing all thirteen totals; with the example above numOfCards becomes 3
        // and the badge shows "3".
        numOfCards = 0;
        for (int i = 0; i <= unlockedNumStars.Length - 1; i++)
        {
            numOfCards = numOfCards + unlockedNumStars[i];
        }
    }
}
