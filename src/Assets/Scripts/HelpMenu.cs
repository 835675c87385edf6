/*
 * Shows or hides a help panel through its CanvasGroup alpha on key release. Releasing "&", or "1"
 * while visible, hides it; "2" while hidden shows it.
 */
using UnityEngine;

public class HelpMenu : MonoBehaviour
{   
    public CanvasGroup CanvasGroup;


    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       if(Input.GetKeyUp("&") || (Input.GetKeyUp("1") && CanvasGroup.alpha == 1))
       {
           CanvasGroup.alpha = 0;
       }

       if(Input.GetKeyUp("2") && CanvasGroup.alpha == 0)
       {
           CanvasGroup.alpha = 1;
       }
    }
}
