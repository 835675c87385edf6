using UnityEngine;

public class Teleportation : MonoBehaviour
{   
    private GameObject Player;
    public Vector3 NewCoordonnée;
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
    /// Any collision, from any collider, moves Linkun to NewCoordonnée.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        Player.transform.position = NewCoordonnée;
    }
}
