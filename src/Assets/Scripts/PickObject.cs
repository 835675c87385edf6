using UnityEngine;

public class PickObject : MonoBehaviour
{
    private GameObject Sword;
    private GameObject Player;
    // Start is called before the first frame update
    void Start()
    {
        Sword= GameObject.Find("Sword");
        Player = GameObject.Find("Linkun");
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnMouseDown(){
        // Only the horizontal gap is checked. Sword x minus player x must lie between -1.5 and 1.
        // The vertical gap is only logged.
        if((Sword.transform.position.x - Player.transform.position.x) < 1 && (Sword.transform.position.x - Player.transform.position.x) > -1.5 ){
            Debug.Log(Sword.transform.position.y - Player.transform.position.y);
            // The offset is set after parenting, so it is relative to the player.
            Sword.transform.SetParent(Player.transform);
            Sword.transform.localPosition = new Vector3(1.33f, -1.49f);
        }
    }
}
