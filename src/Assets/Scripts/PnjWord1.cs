/*
 * Runs a clickable character's dialogue in the shared TextScript panel. The first talk shows a
 * greeting, switches to a second line after four seconds, and one second later moves the object
 * named "Sword" to z = 0. After four more seconds it destroys "Hint", hides the panel and clears
 * CanTalk. Later clicks show a two-second reminder.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PnjWord1 : MonoBehaviour
{   
    public TextScript text; 
    private GameObject Sword;
    private GameObject Hint;
    private bool Sword_appear;
    private bool CanTalk;

    // Start is called before the first frame update
    void Start()
    {   
        CanTalk = true;
        Sword_appear= false;
        Sword= GameObject.Find("Sword");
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
            text.text.text = "Hello There ! Whelcome in Kohmah, a peaceful village. I'm the mayor here";
            StartCoroutine(FirstTalk());
            // CanTalk stays true until FirstTalk finishes, so each click in those nine seconds
            // shows the greeting again and starts another FirstTalk.
            return;
        }
        
        text.CanvasGroup.alpha = 1;
        text.text.text = "Please go to the East and Kill them";
        StartCoroutine(WaitForSeconds());
       
       
    }
    IEnumerator FirstTalk()
    {
        yield return new WaitForSeconds(4);
        text.text.text = "There is a goblin village at the east , please go there and destroy it . Take this sword to kill them and please, be careful";
        yield return new WaitForSeconds(1);
        if(Sword_appear == false)
        {
            // Only the z coordinate changes; x and y keep their scene values.
            Sword.transform.position=new Vector3(Sword.transform.position.x,Sword.transform.position.y,0);
            Sword_appear = false;
        }
        yield return new WaitForSeconds(4);
        Destroy(Hint);
        text.CanvasGroup.alpha = 0;
        CanTalk = false;
        

    }

    IEnumerator WaitForSeconds()
    {
       yield return new WaitForSeconds(2);
       text.CanvasGroup.alpha = 0;
    }
    
}
