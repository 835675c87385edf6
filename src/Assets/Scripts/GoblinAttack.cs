/*
 * Takes 3 health per hit from the assigned HealthBar when this object collides with "Linkun".
 * CanLoseHp then blocks damage until the 1.5-second coroutine sets it back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GoblinAttack : MonoBehaviour
{   
    public HealthBar vie;
    private bool CanLoseHp;

    // Start is called before the first frame update
    void Start()
    {
        CanLoseHp = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    } 
    void OnCollisionEnter2D(Collision2D collision)
    {
        Debug.Log("1");
        if (collision.collider.name == "Linkun")
        {
            Debug.Log("2");
            if (CanLoseHp == true)
            {   
                Debug.Log("3");
                vie.Health -=  3;
                CanLoseHp = false;
                StartCoroutine(WaitForSeconds());
                Debug.Log("4");
                // The slider is updated at once, although HealthBar also refreshes it every frame.
                vie.SetHealth();
            }
            
        }
    }

    IEnumerator WaitForSeconds()
    {
        yield return new WaitForSeconds(1.5f);
        CanLoseHp = true;
    }
}
