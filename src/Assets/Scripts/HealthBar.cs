/*
 * Shows Health on a slider with a maximum of 100 and adds 3 health every 3 seconds while that
 * keeps it at or below 100. Other scripts subtract from Health directly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class HealthBar : MonoBehaviour
{
    public Slider slider;
    public float Health;
    private bool CanRegen;

    void Start()
    {
        CanRegen = true;
        SetMaxHealth();
    }

    void Update()
    {
        Regen();
        SetHealth();
    }

    public void SetMaxHealth()
    {
        slider.maxValue = 100;
        slider.value = Health;
    }

    public void SetHealth()
    {
        slider.value = Health;
    }

    public void Regen()
    {
        if(CanRegen == true)
        {
            CanRegen = false;
            // CanRegen stays false until the wait ends, so Update runs only one regeneration
            // coroutine at a time.
            StartCoroutine(WaitForSeconds());
        }
        
    }
    IEnumerator WaitForSeconds()
    {
        
        // The addition happens before the wait: 97 becomes 100, but 98 stays 98 because 101 is
        // over the limit.
        if(Health+3 <= 100)
        {
            Health+=3;
        }
        yield return new WaitForSeconds(3);
        CanRegen = true;
    }
    
}
