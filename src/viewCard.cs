/*
 * Moves a card UI element to a fixed spot at a larger size and back again, and shows a blocker
 * object while the card grows. cardShow sets isSmall and cardHide sets isBig, but only while the
 * card's Animation is not playing. FixedUpdate then moves the position by speed*deltaTime and the
 * scale by a fixed step on each tick. A coroutine clears the flag one second later. resetitems
 * snaps the card back to its stored position at scale 1.
 */
using UnityEngine;
using System.Collections;

public class viewCard : MonoBehaviour {
    public bool isSmall, isBig;
    public float speed = 1f;
    public Vector3 postion, scale, targetPosition, targetScale;
    public GameObject blocker;
    public bool resetitems;
    // Use this for initialization
    void Start () {
        // The target is 550 units up at five times scale. Start stores the original position and
        // scale for the move back.
        targetPosition = new Vector3 (0.0f, 550.0f, 0.0f);
        targetScale = new Vector3 (5.0f, 5.0f, 5.0f);
        postion = this.gameObject.transform.localPosition;
        scale = this.gameObject.transform.localScale;
    }

    public IEnumerator enableBlock()
    {
        yield return new WaitForSeconds(1f);
        isSmall = false;
    }

    public IEnumerator disableBlock()
    {
        yield return new WaitForSeconds(1f);
        isBig = false;
    }

    void FixedUpdate() {
       
       if(isSmall == true) {
           // Each branch clears the other flag, so the card moves in only one direction at a time.
           isBig = false;
           blocker.SetActive(true);
           Debug.Log ("Start moving");
            float step = speed * Time.deltaTime;
            this.gameObject.GetComponent<RectTransform>().localPosition = Vector3.MoveTowards (this.gameObject.GetComponent<RectTransform>().localPosition, targetPosition, step);
            // Scale moves 0.2 per tick, so growing from 1 to 5 takes 20 ticks.
            this.gameObject.GetComponent<RectTransform>().localScale = Vector3.MoveTowards (this.gameObject.GetComponent<RectTransform>().localScale, targetScale, 0.2f);
            // A new coroutine starts on every tick while isSmall is true. The first one to finish
            // clears the flag after one second, whether or not the card has reached its target.
            StartCoroutine (enableBlock());
       }

       if(isBig == true) {
           isSmall = false;
           Debug.Log ("Start moving back");
            float step = speed * Time.deltaTime;
            this.gameObject.GetComponent<RectTransform>().localPosition = Vector3.MoveTowards (this.gameObject.GetComponent<RectTransform>().localPosition, postion, step);
            // A step of 1 brings scale 5 back to a stored scale of 1 in four ticks.
            this.gameObject.GetComponent<RectTransform>().localScale = Vector3.MoveTowards (this.gameObject.GetComponent<RectTransform>().localScale, scale, 1f);
            StartCoroutine (disableBlock());
       }

		if (resetitems) {	
			this.gameObject.GetComponent<RectTransform> ().localPosition = postion;
			this.gameObject.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
			isBig = false;
			isSmall = false;
			blocker.SetActive (false);
			resetitems = false;
		}
    }

    public void cardShow() {
        if(this.gameObject.GetComponent<Animation>().isPlaying == false) {
        Debug.Log ("Button Pressed");
            isSmall = true;
        }
    }

    public void cardHide() {

        // The blocker hides at once, even when the Animation check below stops the move back.
        blocker.SetActive(false);


        if(this.gameObject.GetComponent<Animation>().isPlaying == false) {
        Debug.Log ("Button Pressed");
            isBig = true;
        }
    }
}
