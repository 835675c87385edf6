/*
 * Shared dialogue panel that starts hidden with placeholder text; other scripts set its text and
 * alpha directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextScript : MonoBehaviour
{   public Text text;
    public CanvasGroup CanvasGroup;
    void Start()
    {
        CanvasGroup.alpha =0;
        text.text = " t";
    }

    
    void Update()
    {
        
    }
}
