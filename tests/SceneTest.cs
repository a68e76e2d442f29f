using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from empty PlayerPrefs and opens its scene with the example's own scene code.
public abstract class SceneTest
{
    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Application.levelAsked = null;
        unlockCard.startnow = unlockCard.checknow = unlockCard.disablenow = false;
    }

    protected static void Open(string scene, int frames = 2)
    {
        Scenes.Load(scene);
        Program.Frames(frames);
    }

    protected static GameObject Find(string name)
    {
        return Scenes.Find(name);
    }

    protected static string TextOf(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    protected static string SpriteOf(string name)
    {
        Sprite sprite = Find(name).GetComponent<Image>().sprite;
        return sprite == null ? null : sprite.name;
    }

    protected static void Swipe(string name)
    {
        Find(name).transform.SetAsLastSibling();
        Program.Frames(1);
    }
}
