/*
 * Loads stored per-image values for thirteen categories from PlayerPrefs once at Start, totals
 * them per category, and shows the totals for the page whose number is the name of the canvas's
 * last child. getAnsw fills each value array and its matching card array from keys built from a
 * letter prefix and an index, then calls countUnlocked and countStars to build the per-category
 * totals in unlockedNum and unlockedNumStars. Update watches that last child's name and, when it
 * changes, reads it as a page number from 1 to 13 that picks which totals the text label and the
 * star object reflect. lockAll writes zero back to every key but leaves the loaded arrays and
 * totals as they are.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
//grabs and displays all the data gathered on what images are unlocked

public class getUnlocked : MonoBehaviour
{
    public Text UnlockedText;
    /// <summary>
    /// Its last child's name is read as the page number, so the canvas needs at least one child:
    /// Start takes childCount - 1 as an index.
    /// </summary>
    public GameObject canvas;
    /// <summary>
    /// Name of the last child as of the previous refresh; Update compares against it so the label
    /// and star are rebuilt only when the name changes, and the first Update refreshes unless the
    /// field already holds that name.
    /// </summary>
    public string pageNum;
    /// <summary>
    /// Index of the canvas's last child, fixed once in Start; children added or removed later do
    /// not change which index Update reads.
    /// </summary>
    public int pages;
    /// <summary>
    /// Turned on when the current page's category has a star total above zero and off otherwise.
    /// </summary>
    public GameObject star;
    /// <summary>
    /// Each aN array holds the stored "&lt;prefix&gt;&lt;i&gt;" value of every image in one
    /// category. Its length is the loop bound for that category in every method here and the
    /// denominator shown on the page (26 for category 1). The matching aNcard array must be at
    /// least as long, because the same index reads and writes both.
    /// </summary>
    public int[] a1 = new int[26];
    public int[] a2 = new int[25];
    public int[] a3 = new int[25];
    public int[] a4 = new int[13];
    public int[] a5 = new int[8];
    public int[] a6 = new int[17];
    public int[] a7 = new int[14];
    public int[] a8 = new int[29];
    public int[] a9 = new int[14];
    public int[] a10 = new int[6];
    public int[] a11 = new int[12];
    public int[] a12 = new int[22];
    public int[] a13 = new int[35];
    /// <summary>
    /// Per-image values of the "&lt;prefix&gt;&lt;i&gt;unlocked" keys, one array per category;
    /// countStars adds every entry except those equal to 2.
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

    /// <summary>
    /// Sum of each category's aN values; entry k belongs to page k + 1, so page 1 reads entry 0.
    /// </summary>
    public int[] unlockedNum = new int[13];
    /// <summary>
    /// Per-category sum of aNcard entries other than 2; it is only compared with zero, to decide
    /// whether the star shows.
    /// </summary>
    public int[] unlockedNumStars = new int[13];
    
    /// <summary>
    /// Stored data is read only here, so PlayerPrefs changes made later are not seen by this
    /// component.
    /// </summary>
    private void Start()
    {
        // Index of the last child: a canvas with 4 children gives 3.
        pages = (canvas.transform.childCount)-1;
        getAnsw();
    }

    private void Update()
    {
        // Compares by name, not by object, so if a different child is moved into the last sibling
        // slot under the same name, nothing is refreshed.
        if(pageNum != canvas.transform.GetChild(pages).name.ToString())
        {
            // Stored before conversion, so a name that fails to convert is not retried on later
            // frames unless it changes.
            pageNum = canvas.transform.GetChild(pages).name.ToString();
            // Convert.ToInt16 throws if the name is not a number, so any child that can end up
            // last must be named with its page number, 1 to 13.
            setUnlockedtext(System.Convert.ToInt16(pageNum));
            // Needs num from 1 to 13, since setUnlockedStars indexes unlockedNumStars[num - 1]
            // with no range check; a page name of 14 would throw here.
            setUnlockedStars(System.Convert.ToInt16(pageNum));

        }
    }

    // gets a list from the PlayerPrefs of what images have been unlocked
    public void getAnsw()
    {
      // Category 1 uses prefix "a": image i's value comes from key "a" + i and its card value from
      // "a" + i + "unlocked", e.g. "a3" and "a3unlocked" for i = 3.
      for (int i = 0; i <= a1.Length - 1; i++)
        {
            try
            {
                // PlayerPrefs.GetInt returns 0 for a key that was never set, so images without
                // saved data count as zero.
                a1[i] = PlayerPrefs.GetInt("a" + i.ToString());
                a1card[i] = PlayerPrefs.GetInt("a" + i.ToString() + "unlocked");
            }
            catch
            {
                // On any exception both entries for this index are set to 0, and loading continues
                // with the next image.
                a1[i] = 0;
                a1card[i] = 0;
            }
        }
            // The other twelve loops repeat this read with prefixes b through h, then j through n,
            // so no category uses "i". Any code that writes these keys must use the same letters
            // and the same index range.
            for (int i = 0; i <= a2.Length - 1; i++)
            {
                try
                {
                    a2[i] = PlayerPrefs.GetInt("b" + i.ToString());
                    a2card[i] = PlayerPrefs.GetInt("b" + i.ToString() + "unlocked");
                }
                catch
                {
                    a2[i] = 0;
                    a2card[i] = 0;
                }
            }

            for (int i = 0; i <= a3.Length - 1; i++)
            {
                try
                {
                    a3[i] = PlayerPrefs.GetInt("c" + i.ToString());
                    a3card[i] = PlayerPrefs.GetInt("c" + i.ToString() + "unlocked");
                }
                catch
                {
                    a3[i] = 0;
                    a3card[i] = 0;
                }
            }

            for (int i = 0; i <= a4.Length - 1; i++)
            {
                try
                {
                    a4[i] = PlayerPrefs.GetInt("d" + i.ToString());
                    a4card[i] = PlayerPrefs.GetInt("d" + i.ToString() + "unlocked");
                }
                catch
                {
                    a4[i] = 0;
                    a4card[i] = 0;
                }
            }

            for (int i = 0; i <= a5.Length - 1; i++)
            {
                try
                {
                    a5[i] = PlayerPrefs.GetInt("e" + i.ToString());
                    a5card[i] = PlayerPrefs.GetInt("e" + i.ToString() + "unlocked");
                }
                catch
                {
                    a5[i] = 0;
                    a5card[i] = 0;
                }
            }

            for (int i = 0; i <= a6.Length - 1; i++)
            {
                try
                {
                    a6[i] = PlayerPrefs.GetInt("f" + i.ToString());
                    a6card[i] = PlayerPrefs.GetInt("f" + i.ToString() + "unlocked");
                }
                catch
                {
                    a6[i] = 0;
                    a6card[i] = 0;
                }
            }

            for (int i = 0; i <= a7.Length - 1; i++)
            {
                try
                {
                    a7[i] = PlayerPrefs.GetInt("g" + i.ToString());
                    a7card[i] = PlayerPrefs.GetInt("g" + i.ToString() + "unlocked");
                }
                catch
                {
                    a7[i] = 0;
                    a7card[i] = 0;
                }
            }

            for (int i = 0; i <= a8.Length - 1; i++)
            {
                try
                {
                    a8[i] = PlayerPrefs.GetInt("h" + i.ToString());
                    a8card[i] = PlayerPrefs.GetInt("h" + i.ToString() + "unlocked");
                }
                catch
                {
                    a8[i] = 0;
                    a8card[i] = 0;
                }
            }

            for (int i = 0; i <= a9.Length - 1; i++)
            {
                try
                {
                    // Category 9 uses "j", so from here the category number no longer matches the
                    // prefix's place in the alphabet.
                    a9[i] = PlayerPrefs.GetInt("j" + i.ToString());
                    a9card[i] = PlayerPrefs.GetInt("j" + i.ToString() + "unlocked");
                }
                catch
                {
                    a9[i] = 0;
                    a9card[i] = 0;
                }
            }

            for (int i = 0; i <= a10.Length - 1; i++)
            {
                try
                {
                    a10[i] = PlayerPrefs.GetInt("k" + i.ToString());
                    a10card[i] = PlayerPrefs.GetInt("k" + i.ToString() + "unlocked");
                }
                catch
                {
                    a10[i] = 0;
                    a10card[i] = 0;
                }
            }

            for (int i = 0; i <= a11.Length - 1; i++)
            {
                try
                {
                    a11[i] = PlayerPrefs.GetInt("l" + i.ToString());
                    a11card[i] = PlayerPrefs.GetInt("l" + i.ToString() + "unlocked");
                }
                catch
                {
                    a11[i] = 0;
                    a11card[i] = 0;
                }
            }

            for (int i = 0; i <= a12.Length - 1; i++)
            {
                try
                {
                    a12[i] = PlayerPrefs.GetInt("m" + i.ToString());
                    a12card[i] = PlayerPrefs.GetInt("m" + i.ToString() + "unlocked");
                }
                catch
                {
                    a12[i] = 0;
                    a12card[i] = 0;
                }
            }

            for (int i = 0; i <= a13.Length - 1; i++)
            {
                try
                {
                    a13[i] = PlayerPrefs.GetInt("n" + i.ToString());
                    a13card[i] = PlayerPrefs.GetInt("n" + i.ToString() + "unlocked");
                }
                catch
                {
                    a13[i] = 0;
                    a13card[i] = 0;
                }
            }

            // Both counts read the arrays just filled, so they must run after all thirteen loops.
            countUnlocked();
            countStars();

    }

    // counts the total number of images that have been unlocked
    public void countUnlocked()
    {
        // Adds each stored value onto unlockedNum[0] without clearing it first, so the result is a
        // plain total only when the entry starts at zero, as on the single call from Start. Values
        // are added as they are, not counted: a1 holding 1 at three indexes and 0 elsewhere gives
        // 3.
        for (int i = 0; i <= a1.Length - 1; i++)
        {
            unlockedNum[0] = unlockedNum[0] + a1[i] ;
        }
        for (int i = 0; i <= a2.Length - 1; i++)
        {
            unlockedNum[1] = unlockedNum[1] + a2[i];
        }
        for (int i = 0; i <= a3.Length - 1; i++)
        {
            unlockedNum[2] = unlockedNum[2] + a3[i];
        }
        for (int i = 0; i <= a4.Length - 1; i++)
        {
            unlockedNum[3] = unlockedNum[3] + a4[i];
        }
        for (int i = 0; i <= a5.Length - 1; i++)
        {
            unlockedNum[4] = unlockedNum[4] + a5[i];
        }
        for (int i = 0; i <= a6.Length - 1; i++)
        {
            unlockedNum[5] = unlockedNum[5] + a6[i];
        }
        for (int i = 0; i <= a7.Length - 1; i++)
        {
            unlockedNum[6] = unlockedNum[6] + a7[i];
        }
        for (int i = 0; i <= a8.Length - 1; i++)
        {
            unlockedNum[7] = unlockedNum[7] + a8[i];
        }
        for (int i = 0; i <= a9.Length - 1; i++)
        {
            unlockedNum[8] = unlockedNum[8] + a9[i];
        }
        for (int i = 0; i <= a10.Length - 1; i++)
        {
            unlockedNum[9] = unlockedNum[9] + a10[i];
        }
        for (int i = 0; i <= a11.Length - 1; i++)
        {
            unlockedNum[10] = unlockedNum[10] + a11[i];
        }
        for (int i = 0; i <= a12.Length - 1; i++)
        {
            unlockedNum[11] = unlockedNum[11] + a12[i];
        }
        for (int i = 0; i <= a13.Length - 1; i++)
        {
            // Last category, 35 entries summed into unlockedNum[12].
            unlockedNum[12] = unlockedNum[12] + a13[i];
        }
    }

    // counts the total number of images that have got stars)
    public void countStars()
    {
        // Entries equal to 2 are skipped and every other value is added as it is. Example: a1card
        // starting 1, 2, 1, 0 with zeros after gives unlockedNumStars[0] = 2. As in countUnlocked,
        // sums are added onto the current totals, and each loop is bounded by the aN length, not
        // by aNcard's.
        for (int i = 0; i <= a1.Length - 1; i++)
        {
            if(a1card[i]!=2)
            unlockedNumStars[0] = unlockedNumStars[0] + a1card[i];
        }
        for (int i = 0; i <= a2.Length - 1; i++)
        {
            if (a2card[i] != 2)
                unlockedNumStars[1] = unlockedNumStars[1] + a2card[i];
        }
        for (int i = 0; i <= a3.Length - 1; i++)
        {
            if (a3card[i] != 2)
                unlockedNumStars[2] = unlockedNumStars[2] + a3card[i];
        }
        for (int i = 0; i <= a4.Length - 1; i++)
        {
            if (a4card[i] != 2)
                unlockedNumStars[3] = unlockedNumStars[3] + a4card[i];
        }
        for (int i = 0; i <= a5.Length - 1; i++)
        {
            if (a5card[i] != 2)
                unlockedNumStars[4] = unlockedNumStars[4] + a5card[i];
        }
        for (int i = 0; i <= a6.Length - 1; i++)
        {
            if (a6card[i] != 2)
                unlockedNumStars[5] = unlockedNumStars[5] + a6card[i];
        }
        for (int i = 0; i <= a7.Length - 1; i++)
        {
            if (a7card[i] != 2)
                unlockedNumStars[6] = unlockedNumStars[6] + a7card[i];
        }
        for (int i = 0; i <= a8.Length - 1; i++)
        {
            if (a8card[i] != 2)
                unlockedNumStars[7] = unlockedNumStars[7] + a8card[i];
        }
        for (int i = 0; i <= a9.Length - 1; i++)
        {
            if (a9card[i] != 2)
                unlockedNumStars[8] = unlockedNumStars[8] + a9card[i];
        }
        for (int i = 0; i <= a10.Length - 1; i++)
        {
            if (a10card[i] != 2)
                unlockedNumStars[9] = unlockedNumStars[9] + a10card[i];
        }
        for (int i = 0; i <= a11.Length - 1; i++)
        {
            if (a11card[i] != 2)
                unlockedNumStars[10] = unlockedNumStars[10] + a11card[i];
        }
        for (int i = 0; i <= a12.Length - 1; i++)
        {
            if (a12card[i] != 2)
                unlockedNumStars[11] = unlockedNumStars[11] + a12card[i];
        }
        for (int i = 0; i <= a13.Length - 1; i++)
        {
            if (a13card[i] != 2)
                unlockedNumStars[12] = unlockedNumStars[12] + a13card[i];
        }
    }

    //sets hows many images have been unlocked for each category
    public void setUnlockedtext(int num)
    {
        // Each branch pairs the category total with its array length. Example: num = 3 with
        // unlockedNum[2] = 4 shows "Unlocked 4/25". A num outside 1 to 13 matches no branch, and
        // the label keeps its previous text.
        if(num==1)
        {
            UnlockedText.text = "Unlocked " + unlockedNum[num - 1] + "/" + a1.Length;
        }
        if (num == 2)
        {
            UnlockedText.text = "Unlocked " + unlockedNum[num - 1] + "/" + a2.Length;
        }
        if (num == 3)
        {
            UnlockedText.text = "Unlocked " + unlockedNum[num - 1] + "/" + a3.Length;
        }
        if (num == 4)
        {
            UnlockedText.text = "Unlocked " + unlockedNum[num - 1] + "/" + a4.Length;
        }
        if (num == 5)
        {
            UnlockedText.text = "Unlocked " + unlockedNum[num - 1] + "/" + a5.Length;
        }
        if (num == 6)
        {
            UnlockedText.text = "Unlocked " + unlockedNum[num - 1] + "/" + a6.Length;
        }
        if (num == 7)
        {
            UnlockedText.text = "Unlocked " + unlockedNum[num - 1] + "/" + a7.Length;
        }
        if (num == 8)
        {
            UnlockedText.text = "Unlocked " + unlockedNum[num - 1] + "/" + a8.Length;
        }
        if (num == 9)
        {
            UnlockedText.text = "Unlocked " + unlockedNum[num - 1] + "/" + a9.Length;
        }
        if (num == 10)
        {
            UnlockedText.text = "Unlocked " + unlockedNum[num - 1] + "/" + a10.Length;
        }
        if (num == 11)
        {
            UnlockedText.text = "Unlocked " + unlockedNum[num - 1] + "/" + a11.Length;
        }
        if (num == 12)
        {
            UnlockedText.text = "Unlocked " + unlockedNum[num - 1] + "/" + a12.Length;
        }
        if (num == 13)
        {
            UnlockedText.text = "Unlocked " + unlockedNum[num - 1] + "/" + a13.Length;
        }
    }

    // setse if there are any uunlocked stars in this category
    public void setUnlockedStars(int num)
    {
        // Only the sign of the total matters: a category whose card values are all 0 or 2 hides
        // the star, while a single 1 shows it.
        if(unlockedNumStars[num-1]>0)
        {
            star.SetActive(true);
        }
        else
        {
            star.SetActive(false);
        }
    }
    // debug relocks all images
    public void lockAll()
    {
        // First pass writes 0 to every "<prefix><i>" key, using the same prefixes and array
        // lengths as getAnsw, so exactly the keys it reads are reset.
        for (int i = 0; i <= a1.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("a" + i.ToString(), 0);
            }
            catch
            {
                // When a write throws, the in-memory aN entry is zeroed instead. Otherwise the
                // arrays, unlockedNum and unlockedNumStars keep their loaded values, so the label
                // and star go on showing the old totals until the data is read again.
                a1[i] = 0;
            }
        }
        for (int i = 0; i <= a2.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("b" + i.ToString(), 0);
            }
            catch
            {
                a2[i] = 0;
            }
        }

        for (int i = 0; i <= a3.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("c" + i.ToString(), 0);
            }
            catch
            {
                a3[i] = 0;
            }
        }

        for (int i = 0; i <= a4.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("d" + i.ToString(), 0);
            }
            catch
            {
                a4[i] = 0;
            }
        }

        for (int i = 0; i <= a5.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("e" + i.ToString(), 0);
            }
            catch
            {
                a5[i] = 0;
            }
        }

        for (int i = 0; i <= a6.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("f" + i.ToString(), 0);
            }
            catch
            {
                a6[i] = 0;
            }
        }

        for (int i = 0; i <= a7.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("g" + i.ToString(), 0);
            }
            catch
            {
                a7[i] = 0;
            }
        }

        for (int i = 0; i <= a8.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("h" + i.ToString(), 0);
            }
            catch
            {
                a8[i] = 0;
            }
        }
        // Category 9 again uses "j", matching getAnsw.
        for (int i = 0; i <= a9.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("j" + i.ToString(), 0);
            }
            catch
            {
                a9[i] = 0;
            }
        }

        for (int i = 0; i <= a10.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("k" + i.ToString(), 0);
            }
            catch
            {
                a10[i] = 0;
            }
        }

        for (int i = 0; i <= a11.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("l" + i.ToString(), 0);
            }
            catch
            {
                a11[i] = 0;
            }
        }

        for (int i = 0; i <= a12.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("m" + i.ToString(), 0);
            }
            catch
            {
                a12[i] = 0;
            }
        }

        for (int i = 0; i <= a13.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("n" + i.ToString(), 0);
            }
            catch
            {
                a13[i] = 0;
            }
        }

        // Second pass resets the "<prefix><i>unlocked" keys in the same category order. Its catch
        // blocks zero aN entries, not aNcard, so the in-memory card arrays are never changed here.
        for (int i = 0; i <= a1.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("a" + i.ToString() + "unlocked", 0);
            }
            catch
            {
                a1[i] = 0;
            }
        }

        for (int i = 0; i <= a2.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("b" + i.ToString() + "unlocked", 0);
            }
            catch
            {
                a2[i] = 0;
            }
        }

        for (int i = 0; i <= a3.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("c" + i.ToString() + "unlocked", 0);
            }
            catch
            {
                a3[i] = 0;
            }
        }

        for (int i = 0; i <= a4.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("d" + i.ToString() + "unlocked", 0);
            }
            catch
            {
                a4[i] = 0;
            }
        }

        for (int i = 0; i <= a5.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("e" + i.ToString() + "unlocked", 0);
            }
            catch
            {
                a5[i] = 0;
            }
        }

        for (int i = 0; i <= a6.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("f" + i.ToString() + "unlocked", 0);
            }
            catch
            {
                a6[i] = 0;
            }
        }

        for (int i = 0; i <= a7.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("g" + i.ToString() + "unlocked", 0);
            }
            catch
            {
                a7[i] = 0;
            }
        }

        for (int i = 0; i <= a8.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("h" + i.ToString() + "unlocked", 0);
            }
            catch
            {
                a8[i] = 0;
            }
        }
        for (int i = 0; i <= a9.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("j" + i.ToString() + "unlocked", 0);
            }
            catch
            {
                a9[i] = 0;
            }
        }

        for (int i = 0; i <= a10.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("k" + i.ToString() + "unlocked", 0);
            }
            catch
            {
                a10[i] = 0;
            }
        }

        for (int i = 0; i <= a11.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("l" + i.ToString() + "unlocked", 0);
            }
            catch
            {
                a11[i] = 0;
            }
        }

        for (int i = 0; i <= a12.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("m" + i.ToString() + "unlocked", 0);
            }
            catch
            {
                a12[i] = 0;
            }
        }

        // Last category, prefix "n", 35 keys; after this loop every key getAnsw reads holds 0.
        for (int i = 0; i <= a13.Length - 1; i++)
        {
            try
            {
                PlayerPrefs.SetInt("n" + i.ToString() + "unlocked", 0);
            }
            catch
            {
                a13[i] = 0;
            }
        }
    }
}
