/*
 * Holds seven sprite arrays and copies twelve sprites from one of them into private slots. Awake
 * and anim_1 copy from sprite_1, and anim_2 copies from sprite_2. Awake also resets Time.timeScale
 * and the button flags, leaving only botn_1 true. Each bot_ handler sets one flag true, and no
 * method here clears it again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class zz_botones : MonoBehaviour
{
	public Image canvas_bot;

	/// <summary>
	/// Awake and the anim_ methods read indexes 0 to 11, so sprite_1 and sprite_2 each need at
	/// least twelve entries or the copy throws IndexOutOfRangeException.
	/// </summary>
	public Sprite[] sprite_1;

	public Sprite[] sprite_2;

	public Sprite[] sprite_3;

	public Sprite[] sprite_4;

	public Sprite[] sprite_5;

	public Sprite[] sprite_6;

	public Sprite[] sprite_7;

	private Sprite sprite_c1;

	private Sprite sprite_c2;

	private Sprite sprite_c3;

	private Sprite sprite_c4;

	private Sprite sprite_c5;

	private Sprite sprite_c6;

	private Sprite sprite_c7;

	private Sprite sprite_c8;

	private Sprite sprite_c9;

	private Sprite sprite_c10;

	private Sprite sprite_c11;

	private Sprite sprite_c12;

	public Quaternion ini_p = Quaternion.Euler(0f, 0f, 0f);

	public Quaternion pos_1 = Quaternion.Euler(0f, 0f, 0f);

	/// <summary>
	/// The pos_ defaults rise in 0.05-degree yaw steps up to pos_5; pos_6 and pos_7 repeat pos_5's
	/// 0.2.
	/// </summary>
	public Quaternion pos_2 = Quaternion.Euler(0f, 0.05f, 0f);

	public Quaternion pos_3 = Quaternion.Euler(0f, 0.1f, 0f);

	public Quaternion pos_4 = Quaternion.Euler(0f, 0.15f, 0f);

	public Quaternion pos_5 = Quaternion.Euler(0f, 0.2f, 0f);

	public Quaternion pos_6 = Quaternion.Euler(0f, 0.2f, 0f);

	public Quaternion pos_7 = Quaternion.Euler(0f, 0.2f, 0f);

	private float tiempo;

	private float velocidad = 0.07f;

	private bool botn_1;

	private bool botn_2;

	private bool botn_3;

	private bool botn_4;

	private bool botn_5;

	private bool botn_6;

	private bool botn_7;

	public float cont;

	public virtual void Awake()
	{
		// ini_p takes pos_1 here, overriding its inspector value; with the defaults both are the
		// identity rotation.
		ini_p = pos_1;
		// timeScale is global and survives scene loads, so this undoes any pause or slowdown set
		// elsewhere.
		Time.timeScale = 1f;
		tiempo = 0f;
		botn_1 = true;
		botn_2 = false;
		botn_3 = false;
		botn_4 = false;
		botn_5 = false;
		botn_6 = false;
		botn_7 = false;
		cont = 0f;
		sprite_c1 = sprite_1[0];
		sprite_c2 = sprite_1[1];
		sprite_c3 = sprite_1[2];
		sprite_c4 = sprite_1[3];
		sprite_c5 = sprite_1[4];
		sprite_c6 = sprite_1[5];
		sprite_c7 = sprite_1[6];
		sprite_c8 = sprite_1[7];
		sprite_c9 = sprite_1[8];
		sprite_c10 = sprite_1[9];
		sprite_c11 = sprite_1[10];
		sprite_c12 = sprite_1[11];
	}

	public virtual void anim_1()
	{
		sprite_c1 = sprite_1[0];
		sprite_c2 = sprite_1[1];
		sprite_c3 = sprite_1[2];
		sprite_c4 = sprite_1[3];
		sprite_c5 = sprite_1[4];
		sprite_c6 = sprite_1[5];
		sprite_c7 = sprite_1[6];
		sprite_c8 = sprite_1[7];
		sprite_c9 = sprite_1[8];
		sprite_c10 = sprite_1[9];
		sprite_c11 = sprite_1[10];
		sprite_c12 = sprite_1[11];
	}

	/// <summary>
	/// anim_2 swaps all twelve slots to sprite_2; anim_1 restores the sprite_1 set that Awake
	/// loads.
	/// </summary>
	public virtual void anim_2()
	{
		sprite_c1 = sprite_2[0];
		sprite_c2 = sprite_2[1];
		sprite_c3 = sprite_2[2];
		sprite_c4 = sprite_2[3];
		sprite_c5 = sprite_2[4];
		sprite_c6 = sprite_2[5];
		sprite_c7 = sprite_2[6];
		sprite_c8 = sprite_2[7];
		sprite_c9 = sprite_2[8];
		sprite_c10 = sprite_2[9];
		sprite_c11 = sprite_2[10];
		sprite_c12 = sprite_2[11];
	}

	/// <summary>
	/// Flags accumulate: after bot_3 and bot_5, both botn_3 and botn_5 are true.
	/// </summary>
	public virtual void bot_1()
	{
		botn_1 = true;
	}

	public virtual void bot_2()
	{
		botn_2 = true;
	}

	public virtual void bot_3()
	{
		botn_3 = true;
	}

	public virtual void bot_4()
	{
		botn_4 = true;
	}

	public virtual void bot_5()
	{
		botn_5 = true;
	}

	public virtual void bot_6()
	{
		botn_6 = true;
	}

	public virtual void bot_7()
	{
		botn_7 = true;
	}

	public virtual void Main()
	{
	}
}
