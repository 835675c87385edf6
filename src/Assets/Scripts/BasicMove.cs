/*
 * Moves the object named "Linkun" each frame from held keys and drives the StaminaBar assigned in
 * the inspector. Each of d, z, q and s moves the player by speed units per second in its
 * direction, and keys combine for diagonal moves. Holding left shift while stamina is above zero
 * adds a sprint step and spends stamina. Stamina refills while shift is up, and the bar is hidden
 * when nearly full.
 */
using UnityEngine;

public class BasicMove : MonoBehaviour
{
    private int speed = 3;
    /// <summary>
    /// Sprint adds to speed rather than replacing it, so with shift held the step is (3 + 5) *
    /// deltaTime, e.g. 8 * 0.02 = 0.16 units at 50 fps.
    /// </summary>
    private int sprint= 5;
    private Transform PlayerTransform;
    public StaminaBar Stamina;

    // Start is called before the first frame update
    void Start()
    {
        // The lookup runs once; if no object is named "Linkun", Find returns null and this line
        // throws.
        PlayerTransform = GameObject.Find("Linkun").GetComponent<Transform>();
        Stamina.SetMaxStamina();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey("d"))
        {
            PlayerTransform.Translate(Vector2.right * Time.deltaTime * speed);
            if (Input.GetKey("left shift") && (Stamina.Stamina >0))
            {
                PlayerTransform.Translate(Vector2.right * Time.deltaTime * sprint);
                // The cost is per frame, not per second, and is charged once per held direction
                // key, so a diagonal sprint costs 0.02 a frame. The check comes before the
                // subtraction, so the value can end slightly below zero, e.g. 0.005 - 0.01 =
                // -0.005.
                Stamina.Stamina -= 0.01f;
            }
        }

        if (Input.GetKey("z"))
        {
            PlayerTransform.Translate(Vector2.up * Time.deltaTime * speed);
            if (Input.GetKey("left shift") && (Stamina.Stamina >0))
            {
                PlayerTransform.Translate(Vector2.up * Time.deltaTime * sprint);
                Stamina.Stamina -= 0.01f;
            }
        }

        if (Input.GetKey("q"))
        {
            PlayerTransform.Translate(Vector2.left * Time.deltaTime * speed);
            if (Input.GetKey("left shift") && (Stamina.Stamina >0))
            {
                PlayerTransform.Translate(Vector2.left * Time.deltaTime * sprint);
                Stamina.Stamina -= 0.01f;
            }
        }

        if (Input.GetKey("s"))
        {
            PlayerTransform.Translate(Vector2.down * Time.deltaTime * speed);
            if (Input.GetKey("left shift") && (Stamina.Stamina >0))
            {
                PlayerTransform.Translate(Vector2.down * Time.deltaTime * sprint);
                Stamina.Stamina -= 0.01f;
            }
        }

        // The refill is 0.03 per frame whenever shift is up, whether or not the player moves;
        // because of the < 100 test the value can end just above 100.
        if(Stamina.Stamina < 100 && !Input.GetKey("left shift"))
        {
            Stamina.Stamina += 0.03f;
        }

        // Above 95 the bar's canvas group is fully transparent, so the bar only shows once stamina
        // has been spent.
        if(Stamina.Stamina > 95)
        {
            Stamina.Canvasgroup.alpha = 0;
        }

        else
        {
            Stamina.Canvasgroup.alpha = 1;
        }

        Stamina.SetStamina();
        

    }
}
