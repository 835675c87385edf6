using UnityEngine;

public class PnjWord : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// A click only writes a log message.
    /// </summary>
    void OnMouseDown()
    {
        Debug.Log("aôkae^k");
    }
}
