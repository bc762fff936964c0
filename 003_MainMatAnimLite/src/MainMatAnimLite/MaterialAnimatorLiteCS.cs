/*
 * Drives per-material animation on the renderer of ownObject, where each animMaterial entry i is
 * tied to material slot i and to slot i of the three captured arrays. OnEnable records each slot's
 * starting color, texture and texture offset and assigns materialIndex. LateUpdate passes those
 * starting values to the entry's color, texture and UV-scroll steps each frame, but only for
 * entries whose display flag is set. OnDisable writes the recorded values back. Property names
 * come from each entry and get an underscore prefix before use.
 */
namespace MainMatAnimLite
{
using UnityEngine;
using System.Collections.Generic;

    [AddComponentMenu("ixdeFen/Material Animator Lite")]
    public class MaterialAnimatorLiteCS : MonoBehaviour
    {
        /// <summary>
        /// One flag per entry; LateUpdate walks this list rather than animMaterial, so its length
        /// bounds which entries are driven.
        /// </summary>
        [HideInInspector]
        public List<bool> display = new List<bool>();

        [HideInInspector]
        public GameObject ownObject;
        [HideInInspector]
        public List<MaterialAnimatorCS> animMaterial = new List<MaterialAnimatorCS>();

        [HideInInspector]
        public List<string> shaderNames = new List<string>();
        [HideInInspector]
        public string[] tempColorNamesList = new string[0];
        [HideInInspector]
        public string[] tempTextureNamesList = new string[0];

        [HideInInspector]
        protected Color[] tempColor = new Color[0];
        [HideInInspector]
        protected Texture[] tempTexture = new Texture[0];
        [HideInInspector]
        protected Vector2[] tempOffset = new Vector2[0];


        [HideInInspector]
        public bool initialized;
        [HideInInspector]
        public int matCount;
        [HideInInspector]
        public int getMatCount;

        void OnEnable ()
        {
            if (ownObject.GetComponent<Renderer>())
            {
                // Arrays are sized only when empty, so arrays that already have values keep their
                // length; the loop below indexes them up to animMaterial.Count, so getMatCount
                // needs to be at least that.
                if (tempColor.Length == 0)
                {
                    tempColor = new Color[getMatCount];
                }
                if (tempTexture.Length == 0)
                {
                    tempTexture = new Texture[getMatCount];
                }
                if (tempOffset.Length == 0)
                {
                    tempOffset = new Vector2[getMatCount];
                }
                for (int i = 0; i < animMaterial.Count; i++)
                {
                    tempColor[i] = ownObject.GetComponent<Renderer>().materials[i].GetColor("_" + animMaterial[i].tempColorName);
                    tempTexture [i] = ownObject.GetComponent<Renderer>().materials[i].GetTexture ("_" + animMaterial[i].tempTextureName);
                    tempOffset[i] = ownObject.GetComponent<Renderer>().materials[i].GetTextureOffset("_" + animMaterial[i].tempTextureName);
                }
                // materialIndex selects the shared material slot each animator writes to, and
                // setting it to i keeps entry, slot and captured arrays aligned.
                for (int i = 0; i < animMaterial.Count; i++)
                {
                    animMaterial[i].materialIndex = i;
                }
            }
        }

        void OnDisable ()
        {
            if (ownObject.GetComponent<Renderer>())
            {
                for (int i = 0; i < animMaterial.Count; i++)
                {
                    ownObject.GetComponent<Renderer>().materials[i].SetColor("_" + animMaterial[i].tempColorName, tempColor[i]);
                    ownObject.GetComponent<Renderer>().materials[i].SetTextureOffset("_" + animMaterial[i].tempTextureName, tempOffset [i]);
                    ownObject.GetComponent<Renderer>().materials[i].SetTexture ("_" + animMaterial[i].tempTextureName, tempTexture [i]);
                    // Index -1 marks the baseline texture, so a later timed switch starts again
                    // from the first texture in texChange.
                    animMaterial[i].curTexIndex = -1;
                }
            }
        }

        void LateUpdate ()
        {
            for (int i = 0; i < display.Count; i++)
            {
                if (display[i] == true)
                {
                    // The captured color and texture are the baseline that the animators blend
                    // from or fall back to.
                    animMaterial[i].animateColors(ownObject, tempColor[i]);
                    animMaterial[i].changeTexture(ownObject, tempTexture[i]);
                    animMaterial[i].animateScrollingUVs(ownObject);
                }
            }
        }
    }
}
