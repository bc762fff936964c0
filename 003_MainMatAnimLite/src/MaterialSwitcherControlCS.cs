/*
 * Counts collisions into a color index and a texture index that the animators read, and lets each
 * index fall back one step after a set time. Animators in switcher mode write the limits and list
 * sizes here each frame.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
[AddComponentMenu("ixdeFen/Switcher Control Lite")]
public class MaterialSwitcherControlCS : MonoBehaviour
{
    public int colIdSw;
    public int texIdSw = -1;

    public bool initializedColor;
    public bool initializedTexture;

    public int tempColVal;
    public int tempTexVal;

    public float setLimitCol;
    public float setLimitTex;

    protected float resetColor;
    protected float resetTexture;

    void OnCollisionEnter ()
    {
        if (initializedColor == true)
        {
            if (colIdSw < tempColVal - 1)
            {
                colIdSw++;
            }
        }

        if (initializedTexture == true)
        {
            // Example: with tempTexVal 3, successive hits move texIdSw from -1 to 0, 1 and 2, and
            // further hits leave it at 2.
            if (texIdSw < tempTexVal - 1)
            {
                texIdSw++;
            }
        }
    }

    void Update ()
    {
        if (colIdSw > 0)
        {
            if (setLimitCol > 0.0f)
            {
                // The countdown runs only while the index is above its floor (0 for color, -1 for
                // texture), and a new hit does not restart it.
                resetColor += Time.deltaTime;
                if (resetColor > setLimitCol)
                {
                    colIdSw--;
                    resetColor = 0.0f;
                }
            }
        }

        if (texIdSw > -1)
        {
            if (setLimitTex > 0.0f)
            {
                // Example: with setLimitTex 2 and texIdSw at 2, the index drops to 1 once more
                // than 2 s have passed, then to 0 after another 2 s.
                resetTexture += Time.deltaTime;
                if (resetTexture > setLimitTex)
                {
                    texIdSw--;
                    resetTexture = 0.0f;
                }
            }
        }
    }
}
