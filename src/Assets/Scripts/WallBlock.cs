/*
 * When "Linkun" collides with this object, shows a warning in the shared TextScript panel and
 * hides it two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WallBlock : MonoBehaviour
{   
    public TextScript text;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter2D(Collision2D collision)
    {   
        
        if (collision.collider.name == "Linkun")
        {

            text.CanvasGroup.alpha = 1;
            text.text.text = "Hey you ! It's dangerous to go there , I can't let you go if you can't protect yourself.";
            
            // Each collision starts its own timer, so an earlier timer can hide the panel less
            // than two seconds after the latest bump.
            StartCoroutine(WaitForSeconds());
        }
        
        
    }
    IEnumerator WaitForSeconds()
    {
       yield return new WaitForSeconds(2);
       text.CanvasGroup.alpha = 0;
    }
}
