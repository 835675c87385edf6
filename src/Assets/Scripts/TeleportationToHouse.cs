using UnityEngine;

public class TeleportationToHouse : MonoBehaviour
{   
    private GameObject Player;
    // Start is called before the first frame update
    void Start()
    {
        Player = GameObject.Find("Linkun");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

/// <summary>
/// Any collision moves Linkun to a fixed point at z 0.
/// </summary>
void OnCollisionEnter2D(Collision2D collision)
    {
        Player.transform.position = new Vector3(-976.4f,-57.229347f,0);
    }
}
