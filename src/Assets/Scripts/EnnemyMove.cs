using UnityEngine;

public class EnnemyMove : MonoBehaviour
{
    private Transform target;
    private float speed;
    // Start is called before the first frame update
    void Start()
    {
        speed = 3f;
        target = GameObject.Find("Linkun").GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        // The enemy chases only while the target is strictly within 5 units on both axes. It moves
        // at 3 units per second.
        if((transform.position.x - target.position.x)<5 && (transform.position.x - target.position.x)>-5 && (transform.position.y - target.position.y)<5 && (transform.position.y - target.position.y)>-5){
            transform.position = Vector2.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
        }
        
    }
}
