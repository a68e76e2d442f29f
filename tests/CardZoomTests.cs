/*
 * Tests of viewCard zooming an album card. cardShow moves the card to (0, 550, 0) at scale 5 and
 * turns the blocker on, and cardHide returns it. An Animation still playing blocks cardShow, and
 * resetitems snaps the card home.
 */
using UnityEngine;
using Xunit;

// The card zoom on an album page.
public class CardZoomTests : SceneTest
{
    static readonly Vector3 target = new Vector3(0f, 550f, 0f);
    static readonly Vector3 home = new Vector3(0f, 0f, 0f);

    [Fact]
    public void CardShowZoomsWithTheBlockerAndCardHideBringsItBack()
    {
        Open("3");
        viewCard card = Find("1").GetComponent<viewCard>();
        card.cardShow();
        // 100 frames are two simulated seconds, enough at speed 1000 for the move to finish.
        Program.Frames(100);
        Assert.Equal(target, card.transform.localPosition);
        Assert.Equal(5f, card.transform.localScale.x);
        Assert.True(Find("Blocker").activeSelf);

        card.cardHide();
        Program.Frames(100);
        Assert.Equal(home, card.transform.localPosition);
        Assert.Equal(1f, card.transform.localScale.x);
        Assert.False(Find("Blocker").activeSelf);
    }

    [Fact]
    public void CardShowIsIgnoredWhileTheAnimationPlays()
    {
        Open("3");
        GameObject card = Find("1");
        card.GetComponent<Animation>().playAutomatically = true;
        card.SetActive(false);
        // Reactivating with playAutomatically set starts a 1000 ms clip, so cardShow during the
        // next 10 frames (200 ms) does nothing.
        card.SetActive(true);
        card.GetComponent<viewCard>().cardShow();
        Program.Frames(10);
        Assert.Equal(home, card.transform.localPosition);

        // 50 more frames take the clock to 1200 ms after activation, past the clip's end.
        Program.Frames(50);
        card.GetComponent<viewCard>().cardShow();
        Program.Frames(10);
        Assert.NotEqual(home, card.transform.localPosition);
    }

    [Fact]
    public void ResetItemsPutsTheCardBackAtOnce()
    {
        Open("3");
        viewCard card = Find("1").GetComponent<viewCard>();
        card.cardShow();
        Program.Frames(10);
        card.resetitems = true;
        Program.Frames(1);
        Assert.Equal(home, card.transform.localPosition);
        Assert.Equal(1f, card.transform.localScale.x);
        Assert.False(Find("Blocker").activeSelf);
        Assert.False(card.isSmall);
    }
}
