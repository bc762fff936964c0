/*
 * Sets an Image's fill amount each frame from whichever level flags are checked, ranging from 0
 * for nvl_0 to 1 for nvl_6.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class z_sel_demo : MonoBehaviour
{
	public Image llenar;

	public bool nvl_0;

	public bool nvl_1;

	public bool nvl_2;

	public bool nvl_3;

	public bool nvl_4;

	public bool nvl_5;

	public bool nvl_6;

	public virtual void Update()
	{
		if (nvl_0)
		{
			llenar.fillAmount = 0f;
		}
		if (nvl_1)
		{
			llenar.fillAmount = 0.155f;
		}
		if (nvl_2)
		{
			llenar.fillAmount = 0.33f;
		}
		if (nvl_3)
		{
			llenar.fillAmount = 0.5f;
		}
		if (nvl_4)
		{
			llenar.fillAmount = 0.66f;
		}
		if (nvl_5)
		{
			llenar.fillAmount = 0.85f;
		}
		// Checks run in order and each overwrites the last, so the highest set flag wins; nvl_2
		// and nvl_5 together give 0.85. With no flag set, the fill stays unchanged.
		if (nvl_6)
		{
			llenar.fillAmount = 1f;
		}
	}

	public virtual void Main()
	{
	}
}
