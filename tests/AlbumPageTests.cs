/*
 * Tests of the album page scripts against the category keys in PlayerPrefs: a card key of 1 means
 * earned, and its "unlocked" key of 1 means new and 2 means seen. Each test sets keys and opens a
 * page scene, then checks sprites, the two counters and the star, or calls UnlockCard, forgetNew
 * or createRandom directly.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The album page of a category (scenes 3 to 15).
public class AlbumPageTests : SceneTest
{
    [Fact]
    public void PageShowsUnlockedCardsCountAndCardInFrontWithItsStar()
    {
        PlayerPrefs.SetInt("a0", 1);
        PlayerPrefs.SetInt("a0unlocked", 1);
        PlayerPrefs.SetInt("a2", 1);
        PlayerPrefs.SetInt("a2unlocked", 2);
        Open("3");
        Assert.Equal("a0", SpriteOf("1"));
        Assert.Null(SpriteOf("2"));
        Assert.Equal("a2", SpriteOf("3"));
        Assert.Equal("Unlocked 2/26", TextOf("Unlocked"));
        Assert.Equal("Card 1/26", TextOf("NumCard"));
        Assert.True(Find("Star").activeSelf);

        // Card 3's flag is 2, already seen, so bringing it to the front hides the star that new
        // card 1 showed.
        Swipe("3");
        Assert.Equal("Card 3/26", TextOf("NumCard"));
        Assert.False(Find("Star").activeSelf);
    }

    [Fact]
    public void UnlockCardUnlocksTheFirstLockedCardInIndexOrder()
    {
        PlayerPrefs.SetInt("a0", 1);
        PlayerPrefs.SetInt("a2", 1);
        Open("3");
        // a0 and a2 are earned, so the first locked index is 1: a1 is set, and a3, also locked, is
        // not.
        Find("Page").GetComponent<CardsUnlocked>().UnlockCard();
        Assert.Equal(1, PlayerPrefs.GetInt("a1"));
        Assert.Equal(0, PlayerPrefs.GetInt("a3"));
        Assert.Equal("a1", SpriteOf("2"));
        Assert.Equal("Unlocked 3/26", TextOf("Unlocked"));
    }

    [Fact]
    public void UnlockCardWithAllUnlockedLogsAndChangesNothing()
    {
        for (int i = 0; i < 6; i++)
            PlayerPrefs.SetInt("k" + i, 1);
        // Scene 12 is category 9, prefix "k" with six cards, all of them earned above.
        Open("12");
        StringWriter log = new StringWriter();
        TextWriter console = Console.Out;
        // Debug.Log writes to the console here, so redirecting the console captures the message;
        // the finally block restores it for later tests.
        Console.SetOut(log);
        try
        {
            Find("Page").GetComponent<CardsUnlocked10>().UnlockCard();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Equal("All is unlocked", log.ToString().Trim());
        Assert.Equal(0, PlayerPrefs.GetInt("k6"));
        Assert.Equal("Unlocked 6/6", TextOf("Unlocked"));
    }

    [Fact]
    public void ForgetNewTurnsOnlyNewFlagsIntoSeen()
    {
        PlayerPrefs.SetInt("b0unlocked", 1);
        PlayerPrefs.SetInt("b3unlocked", 1);
        Open("4");
        Find("Page").GetComponent<CardsUnlocked2>().forgetNew();
        Assert.Equal(2, PlayerPrefs.GetInt("b0unlocked"));
        Assert.Equal(2, PlayerPrefs.GetInt("b3unlocked"));
        // A card with no flag stays at 0 rather than becoming seen.
        Assert.Equal(0, PlayerPrefs.GetInt("b1unlocked"));
    }

    [Fact]
    public void CreateRandomGivesEveryWholeNumberBelowTheRangeAndNoOther()
    {
        Open("3");
        CardsUnlocked page = Find("Page").GetComponent<CardsUnlocked>();
        bool[] seen = new bool[3];
        // Any value outside 0 to 2 throws from the array index; missing one of the three in 200
        // draws has a chance of about 3 × (2/3)^200.
        for (int i = 0; i < 200; i++)
            seen[page.createRandom(3)] = true;
        Assert.All(seen, Assert.True);
    }

    // Each album class reads and writes its own key prefix over its own count of cards.
    [Fact]
    public void EachAlbumClassKeepsItsOwnPrefixAndCount()
    {
        for (int k = 0; k < Scenes.prefixes.Length; k++)
        {
            string prefix = Scenes.prefixes[k];
            int count = Scenes.counts[k];
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt(prefix + "0", 1);
            PlayerPrefs.SetInt(prefix + "0unlocked", 1);
            // The key one past the last card must not be counted, so "Unlocked 1/" + count checks
            // that only indexes below the count are read.
            PlayerPrefs.SetInt(prefix + count, 1);
            Open((k + 3).ToString());
            Assert.Equal(prefix + "0", SpriteOf("1"));
            Assert.Equal("Unlocked 1/" + count, TextOf("Unlocked"));
            Assert.Equal("Card 1/" + count, TextOf("NumCard"));

            // The Page object holds only the page script as a MonoBehaviour, so index 0 is that
            // script.
            MonoBehaviour page = Find("Page").GetComponents<MonoBehaviour>()[0];
            page.GetType().GetMethod("UnlockCard").Invoke(page, null);
            page.GetType().GetMethod("forgetNew").Invoke(page, null);
            Assert.Equal(1, PlayerPrefs.GetInt(prefix + "1"));
            Assert.Equal(2, PlayerPrefs.GetInt(prefix + "0unlocked"));
        }
    }
}
