/*
 * Tests of the menu badge and the level-end panel. newCards counts flags of 1 across all
 * categories. unlockCard maps a level and card number to the album keys in category order, three
 * per level, and saves and shows the earned cards.
 */
using UnityEngine;
using Xunit;

// The main menu, its badge, and the level-end card reveal.
public class LevelEndTests : SceneTest
{
    [Fact]
    public void BadgeCountsNewCardsOverAllCategoriesAndRecountsWhenAsked()
    {
        PlayerPrefs.SetInt("b3unlocked", 1);
        // n34 is the last card of the last category, so the count spans every category; a0's flag
        // of 2 is seen and not counted, giving "2".
        PlayerPrefs.SetInt("n34unlocked", 1);
        PlayerPrefs.SetInt("a0unlocked", 2);
        Open("menu");
        Assert.True(Find("Circle").activeSelf);
        Assert.Equal("2", TextOf("Counter"));

        PlayerPrefs.SetInt("a1unlocked", 1);
        Program.Frames(2);
        // The new flag is not counted until updateNow asks for a recount.
        Assert.Equal("2", TextOf("Counter"));
        newCards.updateNow();
        Program.Frames(2);
        Assert.Equal("3", TextOf("Counter"));
    }

    [Fact]
    public void BadgeIsHiddenWithNoNewCards()
    {
        PlayerPrefs.SetInt("a0unlocked", 2);
        Open("menu");
        Assert.False(Find("Circle").activeSelf);
        Assert.False(Find("Counter").activeSelf);
    }

    [Fact]
    public void UnlockCardzSavesTheLevelsCardAsNewAndRevealsIt()
    {
        Open("game");
        // Level 9, card 2 is index 9 × 3 + 1 = 28; after a0 to a25, b0 and b1, that index is b2.
        unlockCard.unlockCardz(9, 2);
        Program.Frames(2);
        Assert.Equal(1, PlayerPrefs.GetInt("b2"));
        Assert.Equal(1, PlayerPrefs.GetInt("b2unlocked"));
        Assert.True(Find("Card2").activeSelf);
        Assert.Equal("b2", SpriteOf("Card2"));
        Assert.True(Find("Card2").GetComponent<Animation>().isPlaying);
        Assert.False(Find("Card1").activeSelf);
        Assert.Equal("1", TextOf("Counter"));
    }

    [Fact]
    public void UnlockCardzFlagsACardNewOnlyOnItsFirstEarning()
    {
        PlayerPrefs.SetInt("a0", 1);
        PlayerPrefs.SetInt("a0unlocked", 2);
        Open("game");
        unlockCard.unlockCardz(0, 1);
        Program.Frames(1);
        // Earning a0 again leaves its seen flag at 2 instead of marking it new, yet its card is
        // still shown.
        Assert.Equal(2, PlayerPrefs.GetInt("a0unlocked"));
        Assert.True(Find("Card1").activeSelf);
    }

    [Fact]
    public void UnlockCardzWithACardOutsideOneToThreeEarnsNothing()
    {
        Open("game");
        unlockCard.unlockCardz(0, 4);
        Program.Frames(1);
        Assert.False(unlockCard.startnow);
        // Card 4 of level 0 would be index 3, a3; nothing is earned, and startnow stays false.
        Assert.Equal(0, PlayerPrefs.GetInt("a3"));
        Assert.False(Find("Card1").activeSelf || Find("Card2").activeSelf || Find("Card3").activeSelf);
    }

    [Fact]
    public void CheckUnlockCardzShowsEarnedCardsWithoutAnimation()
    {
        PlayerPrefs.SetInt("a3", 1);
        PlayerPrefs.SetInt("a5", 1);
        Open("game");
        // Level 1 covers indexes 3 to 5, a3 to a5; only a3 and a5 are earned.
        unlockCard.checkUnlockCardz(1);
        Program.Frames(1);
        Assert.True(Find("Card1").activeSelf);
        Assert.False(Find("Card2").activeSelf);
        Assert.True(Find("Card3").activeSelf);
        Assert.Equal("a3", SpriteOf("Card1"));
        Assert.Equal("a5", SpriteOf("Card3"));
        Assert.False(Find("Card1").GetComponent<Animation>().isPlaying);
    }

    // disableCardz looks at the level's first card alone.
    [Fact]
    public void DisableCardzHidesAllThreeWhenTheFirstCardIsUnearned()
    {
        PlayerPrefs.SetInt("a1", 1);
        Open("game");
        unlockCard.checkUnlockCardz(0);
        Program.Frames(1);
        // With a0 unearned, Card2 is hidden even though a1 is earned, and it is set to play its
        // clip when next shown.
        unlockCard.disableCardz();
        Program.Frames(1);
        Assert.False(Find("Card2").activeSelf);
        Assert.True(Find("Card2").GetComponent<Animation>().playAutomatically);

        PlayerPrefs.SetInt("a0", 1);
        PlayerPrefs.SetInt("a1", 0);
        unlockCard.checkUnlockCardz(0);
        Program.Frames(1);
        unlockCard.disableCardz();
        Program.Frames(1);
        // Once a0 is earned, Card1 stays shown.
        Assert.True(Find("Card1").activeSelf);
    }

    [Fact]
    public void LoadCardsOpensTheAlbum()
    {
        Open("game");
        Find("Panel").GetComponent<unlockCard>().loadCards();
        Assert.True(Find("Loading").activeSelf);
        // Level 2 is the album overview scene.
        Assert.Equal("2", Application.levelAsked);
    }

    [Fact]
    public void BeginLevelAsksForARecountAndLoadsTheGame()
    {
        Open("menu");
        newCards.addCard = false;
        Find("Menu").GetComponent<menuScripts>().beginLevel();
        // The recount request shows up as newCards.addCard turning true again.
        Assert.True(newCards.addCard);
        Assert.True(Find("Loading").activeSelf);
        Assert.Equal("game", Application.levelAsked);
    }
}
