using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
public class sliderViewProperties : MonoBehaviour
{
    public GameObject slider,canvas, gameButtons;
    // Use this for initialization
    void Start ()
    {
       }

   public void ZoomIn ()
    {
        Vector2 a = slider.GetComponent<SliderMenu>().ActiveScale;
        float b = a.x;
        if (b <= 7)//7
        {
            b++;
        }
        slider.GetComponent<SliderMenu>().ActiveScale = new Vector2(b, b);
    }

    public void ZoomOut()
    {
        Vector2 a = slider.GetComponent<SliderMenu>().ActiveScale;
        float b = a.x;
        if (b >= 5)//5
        {
            b--;
        }
        slider.GetComponent<SliderMenu>().ActiveScale = new Vector2(b, b);
    }
}
