/*
 * Tests of the album overview scene that use the SceneTest helpers: each one fills PlayerPrefs
 * with card keys or a static value, opens a scene, moves frames on and then checks texts, active
 * flags, scales or static values. A card key is a prefix plus an index, and a matching "unlocked"
 * key holds 1 or 2.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The album overview (scene 2) and the way to and from the album pages.
public class OverviewTests : SceneTest
{
    // Seen cards (2) count as unlocked but add no star.
    [Fact]
    public void OverviewShowsTheCountAndStarOfTheCategoryInFront()
    {
        // Category a gets two cards out of 26, and only a4 is flagged 1, which is what turns the
        // star on.
        PlayerPrefs.SetInt("a0", 1);
        PlayerPrefs.SetInt("a4", 1);
        PlayerPrefs.SetInt("a4unlocked", 1);
        // b1 is flagged 2, so category b shows 1/25 with no star once it is in front.
        PlayerPrefs.SetInt("b1", 1);
        PlayerPrefs.SetInt("b1unlocked", 2);
        Open("2");
        Assert.Equal("Unlocked 2/26", TextOf("UnlockedText"));
        Assert.True(Find("Star").activeSelf);

        // Making "2" the last sibling brings it to the front, and one frame refreshes the text.
        Swipe("2");
        Assert.Equal("Unlocked 1/25", TextOf("UnlockedText"));
        Assert.False(Find("Star").activeSelf);
    }

    [Fact]
    public void LockAllResetsEveryCardAndNewFlag()
    {
        for (int k = 0; k < Scenes.prefixes.Length; k++)
        {
            // Counts minus one picks the highest index of each prefix, so a count of 26 gives the
            // suffix 25.
            PlayerPrefs.SetInt(Scenes.prefixes[k] + (Scenes.counts[k] - 1), 1);
            PlayerPrefs.SetInt(Scenes.prefixes[k] + (Scenes.counts[k] - 1) + "unlocked", 1);
        }
        Open("2");
        Find("Slider").GetComponent<getUnlocked>().lockAll();
        for (int k = 0; k < Scenes.prefixes.Length; k++)
        {
            Assert.Equal(0, PlayerPrefs.GetInt(Scenes.prefixes[k] + (Scenes.counts[k] - 1)));
            Assert.Equal(0, PlayerPrefs.GetInt(Scenes.prefixes[k] + (Scenes.counts[k] - 1) + "unlocked"));
        }
    }

    [Fact]
    public void ShowLevelKeepsTheScrollValueOfItsScene()
    {
        Open("2");
        Find("Menu").GetComponent<menuScripts>().showLevel(7);
        Assert.True(Find("Loading").activeSelf);
        Assert.Equal("7", Application.levelAsked);
        Assert.Equal(0.3333f, scrollSet.scrollvalue);

        Open("7");
        Find("Menu").GetComponent<menuScripts>().showLevel(2);
        Assert.Equal("2", Application.levelAsked);
        // Leaving either scene keeps the same value.
        Assert.Equal(0.3333f, scrollSet.scrollvalue);
    }

    [Fact]
    public void ScrollbarTakesTheKeptValueShortlyAfterStart()
    {
        scrollSet.scrollvalue = 0.5833f;
        // Only one frame runs, so the scrollbar still reads 0 until the next frame.
        Open("2", 1);
        Assert.Equal(0f, Find("Scrollbar").GetComponent<Scrollbar>().value);
        Program.Frames(1);
        Assert.Equal(0.5833f, Find("Scrollbar").GetComponent<Scrollbar>().value);
    }

    [Fact]
    public void ZoomStaysBetweenFourAndEightOnTheItemInFront()
    {
        Open("2");
        sliderViewProperties zoom = Find("Slider").GetComponent<sliderViewProperties>();
        // Five steps go past the limit, so the scale stops at 8 and the item behind keeps 1.
        for (int i = 0; i < 5; i++)
            zoom.ZoomIn();
        Program.Frames(1);
        Assert.Equal(8f, Find("1").transform.localScale.x);
        Assert.Equal(1f, Find("2").transform.localScale.x);
        for (int i = 0; i < 5; i++)
            zoom.ZoomOut();
        Program.Frames(1);
        Assert.Equal(4f, Find("1").transform.localScale.x);
    }
}
