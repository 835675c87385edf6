/*
 * Holds the Stamina value that BasicMove changes and mirrors it on a slider with a maximum of 100.
 */
using UnityEngine;
using UnityEngine.UI;


public class StaminaBar : MonoBehaviour
{
    public Slider slider;
    public CanvasGroup Canvasgroup;
    public float Stamina;

    public void SetMaxStamina()
    {
        slider.maxValue = 100;
        slider.value = Stamina;
    }

    public void SetStamina()
    {
        slider.value = Stamina;
    }
}
