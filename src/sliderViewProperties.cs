/*
 * Zoom buttons step the SliderMenu's ActiveScale by one: ZoomIn while x is at most 7, ZoomOut
 * while at least 5, so whole-number scales stay within 4 to 8, and y always equals x.
 */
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
        float scale = slider.GetComponent<SliderMenu>().ActiveScale.x;
        if (scale <= 7)//7
        {
            scale++;
        }
        slider.GetComponent<SliderMenu>().ActiveScale = new Vector2(scale, scale);
    }

    public void ZoomOut()
    {
        float scale = slider.GetComponent<SliderMenu>().ActiveScale.x;
        if (scale >= 5)//5
        {
            scale--;
        }
        slider.GetComponent<SliderMenu>().ActiveScale = new Vector2(scale, scale);
    }
}
