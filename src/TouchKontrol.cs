/*
 * Turns touches on the left half of the screen into Master's P1 axis by raycasting from Kam
 * against two button objects, and tints the matching UISprite on or off. When there are no touches
 * and KlawAxes is 0, the axis and both tints are reset each frame.
 */
using UnityEngine;

public class TouchKontrol : MonoBehaviour {

    public LayerMask maska;
    public Camera Kam;
    public GameObject btnL;
    public GameObject btnR;
    public UISprite BTNL;
    public UISprite BTNR;
    public Color ColorOn;
    public Color ColorOf;
    RaycastHit hit;
    public Master OrgSkr;

	// Update is called once per frame
	void Update () {

        if(Input.touchCount <= 0 && OrgSkr.KlawAxes == 0)
        {
            OrgSkr.P1AxesF(0);
            BTNL.color = ColorOf;
            BTNR.color = ColorOf;
        }
        for (int i = 0; i < Input.touchCount; i++)
        {
            // Because && binds tighter than ||, this accepts only Began or Moved touches left of
            // the screen middle; the ray then reaches at most 10 units against maska.
            if (Input.GetTouch(i).phase == TouchPhase.Began && Input.GetTouch(i).position.x < Screen.width / 2
                || Input.GetTouch(i).phase == TouchPhase.Moved && Input.GetTouch(i).position.x < Screen.width / 2)
            {
                Ray ray = Kam.ScreenPointToRay(Input.GetTouch(i).position);
                if (Physics.Raycast(ray, out hit, 10, maska))
                {
                    if (hit.collider.gameObject == btnL)
                    {
                        BTNL.color = ColorOn;
                        OrgSkr.P1AxesF(-1);
                    }
                    else
                    {
                        BTNL.color = ColorOf;
                        // A touch off the left button clears the axis only if it currently holds
                        // -1, so a value set by the right button is not erased.
                        if (OrgSkr.P1_Axes == -1) OrgSkr.P1AxesF(0);
                    }

                    if (hit.collider.gameObject == btnR)
                    {
                        BTNR.color = ColorOn;
                        OrgSkr.P1AxesF(1);
                    }
                    else
                    {
                        BTNR.color = ColorOf;
                        if ( OrgSkr.P1_Axes == 1 )   OrgSkr.P1AxesF(0);
                    }
                }


            }

            // A touch that ends on the left half clears a ±1 axis and both tints; one ending on
            // the right half leaves them unchanged.
            if(Input.GetTouch(i).phase == TouchPhase.Ended)
            {
                if (Input.GetTouch(i).position.x < Screen.width / 2)
                {
                    if (OrgSkr.P1_Axes == 1)  OrgSkr.P1AxesF(0);
                    if (OrgSkr.P1_Axes == -1)   OrgSkr.P1AxesF(0);
                    BTNR.color = ColorOf;
                    BTNL.color = ColorOf;
                    print("0000");
                }
            }
        }
	}
}
