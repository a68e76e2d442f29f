using UnityEngine;

//shows the item in front of the slider (its last child) at ActiveScale and the others at normal size
public class SliderMenu : MonoBehaviour
{
    public Vector2 ActiveScale;

    void Update()
    {
        for (int i = 0; i <= transform.childCount - 1; i++)
        {
            if (i == transform.childCount - 1)
                transform.GetChild(i).localScale = new Vector3(ActiveScale.x, ActiveScale.y, 1f);
            else
                transform.GetChild(i).localScale = new Vector3(1f, 1f, 1f);
        }
    }
}
