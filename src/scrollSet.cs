using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

//ew used a static value for this for some reason. but this keeps the scroll position where it was in the event that you go back to a place that you were before
public class scrollSet : MonoBehaviour
{
    public static float scrollvalue;
    public GameObject scrollView;
    // Use this for initialization
    void Start ()
    {
        StartCoroutine(LateStart(0.01f));
    }

    IEnumerator LateStart(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        scrollView.GetComponent<Scrollbar>().value = scrollvalue;
    }
}
