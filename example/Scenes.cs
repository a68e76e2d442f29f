// The example's scenes, built in code where the engine would load them from scene files; every
// sprite is a blank placeholder named after its PlayerPrefs key.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    // The album's categories in order: PlayerPrefs key prefix and card count.
    public static readonly string[] prefixes = { "a", "b", "c", "d", "e", "f", "g", "h", "j", "k", "l", "m", "n" };
    public static readonly int[] counts = { 26, 25, 25, 13, 8, 17, 14, 29, 14, 6, 12, 22, 35 };
    // The album page script of each category, for scenes 3 to 15.
    static readonly Func<GameObject, MonoBehaviour>[] pages =
    {
        o => o.AddComponent<CardsUnlocked>(), o => o.AddComponent<CardsUnlocked2>(), o => o.AddComponent<CardsUnlocked3>(),
        o => o.AddComponent<CardsUnlocked4>(), o => o.AddComponent<CardsUnlocked5>(), o => o.AddComponent<CardsUnlocked6>(),
        o => o.AddComponent<CardsUnlocked7>(), o => o.AddComponent<CardsUnlocked8>(), o => o.AddComponent<CardsUnlocked9>(),
        o => o.AddComponent<CardsUnlocked10>(), o => o.AddComponent<CardsUnlocked11>(), o => o.AddComponent<CardsUnlocked12>(),
        o => o.AddComponent<CardsUnlocked13>(),
    };
    public static string current;

    // Unloads the scene in place and builds the one named: "menu", "game", or a build index 2 to 15.
    public static bool Load(string scene)
    {
        int index = 0;
        if (scene != "menu" && scene != "game" && !(int.TryParse(scene, out index) && index >= 2 && index <= 15))
            return false;
        EngineLoop.Unload();
        current = scene;
        if (scene == "menu")
        {
            Menu();
            Badge();
        }
        else if (scene == "game")
            Game();
        else if (index == 2)
            Overview();
        else
            Page(index - 3);
        return true;
    }

    public static GameObject Find(string name)
    {
        return EngineLoop.objects.Find(o => o.name == name);
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        GameObject o = new GameObject(name);
        if (parent != null)
            o.transform.SetParent(parent.transform);
        return o;
    }

    static GameObject Hidden(string name)
    {
        GameObject o = Make(name);
        o.SetActive(false);
        return o;
    }

    static Sprite[] Sprites(string prefix, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
            sprites[i] = new Sprite { name = prefix + i };
        return sprites;
    }

    static void Menu()
    {
        Make("Menu").AddComponent<menuScripts>().loading = Hidden("Loading");
    }

    // The new-card badge: its circle, then its counter.
    static void Badge()
    {
        GameObject badge = Make("Badge");
        Make("Circle", badge);
        Make("Counter", badge).AddComponent<Text>();
        badge.AddComponent<newCards>();
    }

    // The level-end panel: three cards a level, over every album key in category order.
    static void Game()
    {
        GameObject panel = Make("Panel");
        unlockCard unlock = panel.AddComponent<unlockCard>();
        List<string> codes = new List<string>();
        for (int k = 0; k < prefixes.Length; k++)
        {
            for (int i = 0; i < counts[k]; i++)
                codes.Add(prefixes[k] + i);
        }
        unlock.cardCode = codes.ToArray();
        unlock.cards = codes.ConvertAll(c => new Sprite { name = c }).ToArray();
        unlock.images = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject image = Make("Card" + (i + 1), panel);
            image.AddComponent<Image>();
            image.AddComponent<Animation>();
            image.SetActive(false);
            unlock.images[i] = image;
        }
        unlock.loading = Hidden("Loading");
        Badge();
    }

    // The album overview: one slider item a category, "1" in front.
    static void Overview()
    {
        GameObject slider = Make("Slider");
        for (int i = prefixes.Length; i >= 1; i--)
            Make(i.ToString(), slider);
        slider.AddComponent<SliderMenu>().ActiveScale = new Vector2(4f, 4f);
        slider.AddComponent<sliderViewProperties>().slider = slider;
        getUnlocked album = slider.AddComponent<getUnlocked>();
        album.canvas = slider;
        album.star = Make("Star");
        album.UnlockedText = Make("UnlockedText").AddComponent<Text>();
        GameObject bar = Make("Scrollbar");
        bar.AddComponent<Scrollbar>();
        bar.AddComponent<scrollSet>().scrollView = bar;
        Menu();
    }

    // The album page of category k: its cards "1" to the count, "1" in front.
    static void Page(int k)
    {
        GameObject canvas = Make("Canvas");
        GameObject blocker = Hidden("Blocker");
        GameObject[] cards = new GameObject[counts[k]];
        for (int i = counts[k]; i >= 1; i--)
        {
            GameObject card = Make(i.ToString(), canvas);
            card.AddComponent<Image>();
            card.AddComponent<Animation>();
            viewCard view = card.AddComponent<viewCard>();
            view.blocker = blocker;
            view.speed = 1000f;
            cards[i - 1] = card;
        }
        MonoBehaviour page = pages[k](Make("Page"));
        Set(page, "cards", cards);
        Set(page, "cardImages", Sprites(prefixes[k], counts[k]));
        Set(page, "unlocked", Make("Unlocked").AddComponent<Text>());
        Set(page, "numCard", Make("NumCard").AddComponent<Text>());
        Set(page, "canvas", canvas);
        Set(page, "star", Hidden("Star"));
        Menu();
    }

    // The thirteen page scripts share field names but no type, as the engine's inspector sees them.
    static void Set(MonoBehaviour page, string field, object value)
    {
        page.GetType().GetField(field).SetValue(page, value);
    }
}
