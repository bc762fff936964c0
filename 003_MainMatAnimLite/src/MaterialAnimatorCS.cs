/*
 * Holds the settings and running state for animating one material slot, plus three per-frame steps
 * that write to the renderer's shared material at materialIndex. The first blends a tint from a
 * baseline color toward a chosen tint color, the second cycles a texture through a list, and the
 * third drives the texture offset with curves. Color and texture selection either run on their own
 * timers or, when detObject or detOtherObject is set, read an index from that object's
 * MaterialSwitcherControlCS and write back the list size and reset time it needs. The caller
 * supplies the baseline color and texture on each call.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class MaterialAnimatorCS
{
    /// <summary>
    /// Set by MaterialAnimatorLiteCS.OnEnable to this entry's position in its list.
    /// </summary>
    public int materialIndex;

    public bool hasTextureProperty;
    public List<string> colorsNames = new List<string>();
    public string tempColorName = "Color";
    public bool hasColorProperty;
    public int colorID;
    public List<Color> tintColor = new List<Color>();
    public float speedTint = 1.0f;
    public int colorIndex;
    public bool setSwLoop = false;
    public bool animTint;
    public bool colorLoop;
    public bool timeInverter;
    public AnimationCurve colAnimRate = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
    public GameObject detObject;
    public bool defSwitching = false;
    public float colInterval = 1.0f;
    /// <summary>
    /// Seconds since the color index last advanced; compared against colInterval.
    /// </summary>
    protected float colTimeInterval;
    public float resetColor = 1.0f;

    public List<string> texturesNames = new List<string>();
    public string tempTextureName = "MainTex";
    public int textureID;
    /// <summary>
    /// -1 means the baseline texture is showing; 0 and above index into texChange.
    /// </summary>
    public int curTexIndex = -1;
    public float speedUVX = 1.0f;
    public bool animScrollX;
    public bool loopScrollX;
    public bool timeInverterX;
    public AnimationCurve uvAnimRateX = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
    public float speedUVY = 1.0f;
    public bool animScrollY;
    public bool loopScrollY;
    public bool timeInverterY;
    public AnimationCurve uvAnimRateY = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
    public List<Texture> texChange = new List<Texture>();
    public float switchInterval = 1.0f;
    protected float timeInterval;
    public GameObject detOtherObject;
    public bool defSwitchingTex = false;
    public bool texSwitch;
    public bool texLoop;
    public float resetTexture = 1.0f;

    protected float colorTime;
    protected float scrollX = 0.0f;
    protected float scrollY = 0.0f;
    protected float tintOffset = 0.0f;
    protected float uvOffsetX = 0.0f;
    protected float uvOffsetY = 0.0f;

    /// <summary>
    /// Picks colorIndex first, then sets the curve's wrap mode, then blends, so an index change
    /// shows in the same frame.
    /// </summary>
    public void animateColors (GameObject ownObject, Color tempColor)
    {
        if (hasColorProperty == true)
        {
            if (tintColor.Count > 1)
            {
                if (!detObject)
                {
                    if (colInterval > 0.0f)
                    {
                        // Example: with three tint colors and colInterval 1, the index goes 0, 1,
                        // 2 and then back to 0, one step per second; the timer is cleared before
                        // this frame's deltaTime is added.
                        if (colTimeInterval >= colInterval)
                        {
                            if (colorIndex < tintColor.Count - 1)
                            {
                                colorIndex++;
                            }
                            else
                            {
                                colorIndex = 0;
                            }
                            colTimeInterval = 0.0f;
                        }
                        colTimeInterval += Time.deltaTime;
                    }
                }
                else
                {
                    // In switcher mode the switcher owns the index, and this entry tells it how
                    // many colors exist and how long to wait before stepping back.
                    if (detObject.GetComponent<MaterialSwitcherControlCS>().initializedColor == true)
                    {
                        detObject.GetComponent<MaterialSwitcherControlCS>().setLimitCol = resetColor;
                        colorIndex  = detObject.GetComponent<MaterialSwitcherControlCS>().colIdSw;
                        detObject.GetComponent<MaterialSwitcherControlCS>().tempColVal = tintColor.Count;
                    }
                }
            }

            if (colorLoop == false)
            {
                // Clamp holds the curve's end value once time passes its last key, while Loop
                // repeats the curve.
                colAnimRate.preWrapMode = WrapMode.Clamp;
                colAnimRate.postWrapMode = WrapMode.Clamp;
            }
            else
            {
                colAnimRate.preWrapMode = WrapMode.Loop;
                colAnimRate.postWrapMode = WrapMode.Loop;
            }

            if (animTint == true)
            {
                colorTime += Time.deltaTime;
                // With the default linear curve and speedTint 1, the blend is halfway at 0.5 s and
                // complete at 1 s; under Loop, 1.5 s gives 0.5 again.
                tintOffset = colAnimRate.Evaluate(colorTime * speedTint);
                ownObject.GetComponent<Renderer>().sharedMaterials[materialIndex].SetColor("_" + tempColorName, Color.Lerp (tempColor, tintColor[colorIndex], tintOffset));
            }
            else
            {
                // With the tint off, the baseline is written back only if the material differs,
                // and the blend clock restarts so the next tint begins from the baseline.
                if (ownObject.GetComponent<Renderer>().sharedMaterials[materialIndex].GetColor("_" + tempColorName) != tempColor)
                {
                    tintOffset = 0.0f;
                    colorTime = 0.0f;
                    ownObject.GetComponent<Renderer>().sharedMaterials[materialIndex].SetColor("_" + tempColorName, tempColor);
                }
            }
        }
    }

    /// <summary>
    /// Replaces the texture property by index, either on a timer or from the switcher, and restores
    /// the baseline texture when switching is off.
    /// </summary>
    public void changeTexture (GameObject ownObject, Texture tempTexture)
    {
        if (hasTextureProperty == true)
        {
            if (texSwitch == true)
            {
                if (!detOtherObject)
                {
                    // Example: with two textures and switchInterval 1, texChange[0] shows after 1
                    // s and texChange[1] after 2 s; with texLoop set, the baseline returns after 3
                    // s and the cycle starts over.
                    if (timeInterval >= switchInterval && texChange.Count > 0)
                    {
                        curTexIndex++;
                        if (curTexIndex < texChange.Count)
                        {
                            ownObject.GetComponent<Renderer>().sharedMaterials[materialIndex].SetTexture("_" + tempTextureName, texChange[curTexIndex]);
                            timeInterval = 0.0f;
                        }
                        else if (texLoop == true)
                        {
                            // Looping returns to the baseline rather than jumping straight to
                            // texChange[0]; that texture appears one interval later.
                            ownObject.GetComponent<Renderer>().sharedMaterials[materialIndex].SetTexture("_" + tempTextureName, tempTexture);
                            curTexIndex = -1;
                            timeInterval = 0.0f;
                        }
                    }
                    // Time is added after the check, so the first switch comes one full interval
                    // after the timer was last cleared.
                    timeInterval += Time.deltaTime;
                }
                else
                {
                    // Here the switcher's texIdSw replaces curTexIndex, and the list size written
                    // back caps how far collisions can step it.
                    if (detOtherObject.GetComponent<MaterialSwitcherControlCS>().initializedTexture == true)
                    {
                        detOtherObject.GetComponent<MaterialSwitcherControlCS>().setLimitTex = resetTexture;
                        curTexIndex = detOtherObject.GetComponent<MaterialSwitcherControlCS>().texIdSw;
                        detOtherObject.GetComponent<MaterialSwitcherControlCS>().tempTexVal = texChange.Count;
                    }
                    // In switcher mode the texture is set every frame, and an index of -1 falls
                    // back to the baseline.
                    if (curTexIndex >= 0)
                    {
                        ownObject.GetComponent<Renderer>().sharedMaterials[materialIndex].SetTexture("_" + tempTextureName, texChange[curTexIndex]);
                    }
                    else
                    {
                        ownObject.GetComponent<Renderer>().sharedMaterials[materialIndex].SetTexture("_" + tempTextureName, tempTexture);
                    }
                }
            }
            else
            {
                // The restore happens only on a change and also clears the index and timer once,
                // so turning switching back on starts from the first texture.
                if (ownObject.GetComponent<Renderer>().sharedMaterials[materialIndex].GetTexture("_" + tempTextureName) != tempTexture)
                {
                    ownObject.GetComponent<Renderer>().sharedMaterials[materialIndex].SetTexture("_" + tempTextureName, tempTexture);
                    curTexIndex = -1;
                    timeInterval = 0.0f;
                }
            }
        }
    }

    /// <summary>
    /// Both axes drive the offset of the property named by tempTextureName, and the offset is
    /// written on every call, even when neither axis is scrolling.
    /// </summary>
    public void animateScrollingUVs (GameObject thisOffset)
    {
        if (loopScrollX == false)
        {
            uvAnimRateX.preWrapMode = WrapMode.Clamp;
            uvAnimRateX.postWrapMode = WrapMode.Clamp;
        }
        else
        {
            uvAnimRateX.preWrapMode = WrapMode.Loop;
            uvAnimRateX.postWrapMode = WrapMode.Loop;
        }

        if (loopScrollY == false)
        {
            uvAnimRateY.preWrapMode = WrapMode.Clamp;
            uvAnimRateY.postWrapMode = WrapMode.Clamp;
        }
        else
        {
            uvAnimRateY.preWrapMode = WrapMode.Loop;
            uvAnimRateY.postWrapMode = WrapMode.Loop;
        }

        // Each axis keeps its own clock, which runs forward or, with its inverter set, backward;
        // the clock is then scaled by the axis speed and mapped through the axis curve.
        if (animScrollX == true)
        {
            if (timeInverterX == false)
            {
                scrollX += Time.deltaTime;
                uvOffsetX = uvAnimRateX.Evaluate(scrollX * speedUVX);
            }
            else
            {
                // Example with the default linear curve and speed 1: after 0.25 s backward the
                // clock reads -0.25, which Loop maps to 0.75 while Clamp holds at 0.
                scrollX -= Time.deltaTime;
                uvOffsetX = uvAnimRateX.Evaluate(scrollX * speedUVX);
            }
        }
        else
        {
            // Resets once when stopped, so a later restart begins from time 0.
            if (uvOffsetX != 0.0f || scrollX != 0.0f)
            {
                scrollX = 0.0f;
                uvOffsetX = 0.0f;
            }
        }

        if (animScrollY == true)
        {
            if (timeInverterY == false)
            {
                // Same steps as the X axis, using speedUVY and uvAnimRateY.
                scrollY += Time.deltaTime;
                uvOffsetY = uvAnimRateY.Evaluate(scrollY * speedUVY);
            }
            else
            {
                scrollY -= Time.deltaTime;
                uvOffsetY = uvAnimRateY.Evaluate(scrollY * speedUVY);
            }
        }
        else
        {
            if (uvOffsetY != 0.0f || scrollY != 0.0f)
            {
                scrollY = 0.0f;
                uvOffsetY = 0.0f;
            }
        }

        // The offset is written even when both values are 0, which puts the texture back at its
        // unshifted position.
        thisOffset.GetComponent<Renderer>().sharedMaterials[materialIndex].SetTextureOffset("_" + tempTextureName, new Vector2(uvOffsetX, uvOffsetY));
    }
}
