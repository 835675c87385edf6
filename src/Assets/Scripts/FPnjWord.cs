/*
 * Runs a clickable character's dialogue in the shared TextScript panel. The first click shows two
 * lines in turn over six seconds, destroys the object named "Hint" and clears CanTalk. Each later
 * click shows a reminder for two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FPnjWord : MonoBehaviour
{   
    public TextScript text;
    private GameObject Hint;
    private bool CanTalk;

    // Start is called before the first frame update
    void Start()
    {   
        CanTalk = true;
        Hint = GameObject.Find("Hint");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnMouseDown()
    {   

        if(CanTalk == true)
        {
            text.CanvasGroup.alpha = 1;
            text.text.text = "Oh no .. it's horrible , what can we do. The princess has been kidnapped";
            StartCoroutine(FirstTalk());
            Destroy(Hint);
            CanTalk = false;
            // Returning here stops the reminder text from replacing the first line on the first
            // click.
            return;
        }
        

        text.CanvasGroup.alpha = 1;
        text.text.text = "Please go to the southwest and talk to the mayor";
        // Every click starts another timer, and the first timer to finish hides the panel, so
        // rapid clicks can shorten how long the latest text stays visible.
        StartCoroutine(WaitForSeconds());
    }

    IEnumerator FirstTalk()
    {
       yield return new WaitForSeconds(2);
       text.text.text = "Please help us, without her we are lost. Go to the southwest and talk to the mayor , maybe he can help us.";
       yield return new WaitForSeconds(4);
       text.CanvasGroup.alpha = 0;
    }

    IEnumerator WaitForSeconds()
    {
        yield return new WaitForSeconds(2);
       text.CanvasGroup.alpha = 0;
    }
}
