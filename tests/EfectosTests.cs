/*
 * Drives race and menu scenes with Juego commands, then reads texture offsets, angles, positions,
 * colours and render settings to check each effect frame by frame. Desplazamiento reads the offset
 * of a renderer's first shared material. Carril moves the player car sideways and runs two frames
 * so the effect scripts see the move. Time.timeScale, car_pos.varX and the material assets are
 * global, so the assembly runs its tests one at a time.
 */
using System.Linq;
using MainMatAnimLite;
using UnityEngine;
using Xunit;
using static Juego;

public class EfectosTests
{
	static Vector2 Desplazamiento(string objeto, string propiedad)
	{
		return O(objeto).GetComponent<Renderer>().sharedMaterials[0].GetTextureOffset(propiedad);
	}

	/// <summary>
	/// Only x changes: y is pinned at 0.05 and z is kept, and the two frames let the effect scripts
	/// read the new x.
	/// </summary>
	static void Carril(Juego j, float x)
	{
		var coche = O("target").transform;
		coche.position = new Vector3(x, 0.05f, coche.position.z);
		j.Run("frames 2");
	}

	[Fact]
	public void TexturesScrollAndFollowTheLaneTable()
	{
		var j = Carrera();
		SinGenerador();
		float y = Desplazamiento("reflejo", "_reflex").y;
		// Car x values of 7.5, -3.9 and -14.4 should give offsets of 0.07, -0.03 and -0.14. These
		// are per-lane values rather than x/100, since 7.5 would give 0.075.
		Carril(j, 7.5f);
		Assert.Equal(0.07f, Desplazamiento("reflejo", "_reflex").x, 4);
		Assert.True(Desplazamiento("reflejo", "_reflex").y > y);
		Assert.Equal(0.07f, Desplazamiento("pantalla", "_MainTexture").x, 4);
		Assert.Equal(0.07f, Desplazamiento("asfalto", "_MainTex").x, 4);
		Carril(j, -3.9f);
		Assert.Equal(-0.03f, Desplazamiento("reflejo", "_reflex").x, 4);
		Carril(j, -14.4f);
		Assert.Equal(-0.14f, Desplazamiento("reflejo", "_reflex").x, 4);
		C<car_pos>("target").enabled = false;
		car_pos.varX = -15.5f;
		j.Run("frames 2");
		Assert.Equal(-0.14f, Desplazamiento("reflejo", "_reflex").x, 4);
		Assert.Equal(0, Desplazamiento("cielo", "_MainTex").y);
		Assert.True(Desplazamiento("cielo", "_MainTex").x > 0.5f);
		var agua = Desplazamiento("agua", "_NormalMap");
		Assert.Equal(2 * agua.x, agua.y, 3);
		Assert.True(Desplazamiento("carril", "_MainTex").y > 0);
		j.Run("touch target", "frames 2");
		var escudo = Desplazamiento("escudo_ext", "_MainTex").y;
		j.Run("frames 2");
		Assert.True(Desplazamiento("escudo_ext", "_MainTex").y < escudo);
	}

	[Fact]
	public void SpinningSwayingAndBobbing()
	{
		var j = new Juego().Run("frames 110", "load seleccion_coches", "frames 1");
		var rueda = O("rueda_1").transform;
		j.Run("frames 24");
		Assert.Equal(45, rueda.localEulerAngles.x, 0);
		var modelo = O("modelo_1").transform;
		var flecha = O("flecha_ok_1").transform;
		var cartel = O("cartel_pista").transform;
		// Each sample runs one frame and stores the model's quaternion y, the arrow height and the
		// sign height, as Item1 to Item3.
		var ys = Enumerable.Range(0, 300).Select(_ => { j.Run("frames 1"); return (modelo.rotation.y, flecha.position.y, cartel.position.y); }).ToList();
		Assert.InRange(ys.Max(v => v.Item3), 9, 9.06f);
		Assert.InRange(ys.Skip(100).Min(v => v.Item3), 6.94f, 7);
		// rotation.y is the sine of half the yaw, so a peak of 0.5 means a 60 degree turn.
		Assert.InRange(ys.Max(v => v.Item1), 0.5f, 0.51f);
		Assert.InRange(ys.Skip(100).Min(v => v.Item1), 0.39f, 0.4f);
		Assert.True(ys.Max(v => v.Item2) > 0.2f && ys.Min(v => v.Item2) < ys.Max(v => v.Item2) - 0.1f);

		j = Carrera();
		var llanta = O("llanta_3").transform;
		float antes = llanta.localEulerAngles.x;
		// Forcing timeScale back to 1 after pausing lets frames advance while paused, and the
		// start angle is read again after that frame.
		j.Run("click hud Pausa", "frames 1");
		antes = llanta.localEulerAngles.x;
		Time.timeScale = 1;
		j.Run("frames 1");
		// Mathf.Repeat folds the change into 0 to 360, so a move from 350 to 10.02 degrees still
		// reads 20.02.
		Assert.Equal(20.02f, Mathf.Repeat(llanta.localEulerAngles.x - antes, 360), 1);
	}

	[Fact]
	public void PoliceLightsPulseAndResetToBlack()
	{
		var j = Carrera();
		SinGenerador();
		var luz = O("bloc_p110").transform.Find("patrulla1").Find("luz_azul").GetComponent<Renderer>();
		O("bloc_p110").transform.position = new Vector3(0, 0, O("target").transform.position.z + 200);
		j.Run("click hud Pausa", "frames 1");
		Time.timeScale = 1;
		var colores = Enumerable.Range(0, 36).Select(_ => { j.Run("frames 1"); return luz.material.color; }).ToList();
		Assert.Contains(colores, c => c.b > 0.95f);
		Assert.True(colores.Count(c => c.b < 0.1f) >= 2);
		Assert.All(colores, c => Assert.True(c.r == 0 && c.g == 0));
		// Right after a frame at full blue, the next frame must be near black, so the light snaps
		// back rather than fading.
		int i = colores.FindIndex(c => c.b >= 0.999f);
		Assert.True(colores[i + 1].b < 0.1f);
	}

	[Fact]
	public void MenuSignBlendsItsOwnMaterial()
	{
		var j = new Juego("menu_principal").Run("frames 50");
		var letrero = O("letrero").GetComponent<Renderer>();
		var u = O("letrero").GetComponent<u>();
		Assert.Equal(0.5f, letrero.sharedMaterials[0].GetColor("_Color").b, 1);
		Assert.NotSame(u.material1, letrero.sharedMaterials[0]);
		Assert.Equal(Color.red, u.material1.GetColor("_Color"));
		Assert.Equal(Color.blue, u.material2.GetColor("_Color"));
	}

	[Fact]
	public void FogAndFrameRateSettings()
	{
		var j = new Juego("menu_principal").Run("frames 1");
		Assert.Equal(30, Application.targetFrameRate);
		C<fps_60>("fps").af = true;
		j.Run("frames 1");
		Assert.Equal(60, Application.targetFrameRate);
		j.Run("load nivel_1_desierto", "frames 1");
		Assert.True(RenderSettings.fog);
		Assert.Equal(FogMode.Linear, RenderSettings.fogMode);
		Assert.Equal(Color.gray, RenderSettings.fogColor);
	}

	[Fact]
	public void WheelsSitOnTheGroundOrHangAndTheShadowMoves()
	{
		var j = Carrera();
		SinGenerador();
		O("perseguidor").SetActive(false);
		j.Run("frames 1");
		var rueda = O("rueda_izq_modelo").transform;
		Assert.Equal(0.5f, rueda.position.y, 3);
		var collider = C<WheelCollider>("rueda_izq");
		collider.rpm = 100;
		j.Run("key right", "frames 2");
		Assert.Equal(10, rueda.localEulerAngles.y, 2);
		Assert.NotEqual(0, rueda.localEulerAngles.x);
		// Lifted 5 units, the collider no longer touches the ground, and the wheel model must hang
		// 0.3 below it.
		collider.transform.localPosition = new Vector3(0, 5, 0);
		j.Run("frames 1");
		Assert.Equal(collider.transform.position.y - 0.3f, rueda.position.y, 3);

		var sombra = O("sombra").transform;
		float x = sombra.position.x;
		// Over 10 frames the shadow moves 0.1 on x, which is 0.01 a frame, and it sits at a height
		// of 0.02.
		j.Run("frames 10");
		Assert.Equal(0.02f, sombra.position.y, 3);
		Assert.Equal(x + 0.1f, sombra.position.x, 3);
	}

	[Fact]
	public void MaterialAnimatorTintsSwitchesScrollsAndRestores()
	{
		var j = Carrera();
		SinGenerador();
		var mats = O("anuncio").GetComponent<Renderer>().sharedMaterials;
		var tiempo = C<MaterialAnimatorLiteCS>("anuncio").animMaterial[0];
		// From here the timeline runs: at 14 frames, red with cartel_a; at 33, colorIndex 1 with
		// cartel_b; at 51, the original texture; at 69, cartel_a again.
		j.Run("frames 14");
		Assert.Equal(Color.red, mats[0].GetColor("_Color"));
		Assert.Equal("cartel_a", mats[0].GetTexture("_MainTex").name);
		j.Run("frames 19");
		Assert.Equal(1, tiempo.colorIndex);
		Assert.Equal("cartel_b", mats[0].GetTexture("_MainTex").name);
		j.Run("frames 18");
		Assert.Equal("anuncio_0_tex", mats[0].GetTexture("_MainTex").name);
		j.Run("frames 18");
		Assert.Equal("cartel_a", mats[0].GetTexture("_MainTex").name);
		float y = mats[0].GetTextureOffset("_MainTex").y;
		j.Run("frames 5");
		// The scroll is 0.028 a frame and wraps, so a y of 0.98 plus 0.14 becomes 0.12.
		Assert.Equal(Mathf.Repeat(y + 5 * 0.028f, 1), mats[0].GetTextureOffset("_MainTex").y, 3);

		// Disabling the object must put white, the original texture and a zero offset back on the
		// shared material.
		O("anuncio").SetActive(false);
		Assert.Equal(Color.white, mats[0].GetColor("_Color"));
		Assert.Equal("anuncio_0_tex", mats[0].GetTexture("_MainTex").name);
		Assert.Equal(Vector2.zero, mats[0].GetTextureOffset("_MainTex"));
	}

	[Fact]
	public void ClampedTintHoldsWhileLoopingTintWraps()
	{
		var j = Carrera();
		SinGenerador();
		var tiempo = C<MaterialAnimatorLiteCS>("anuncio").animMaterial[0];
		// With colInterval 0 and no loop, the tint ends on red and holds. With colorLoop on it
		// cycles, so a green value above 0.3 shows.
		tiempo.colInterval = 0;
		var mat = O("anuncio").GetComponent<Renderer>().sharedMaterials[0];
		j.Run("frames 30");
		Assert.Equal(Color.red, mat.GetColor("_Color"));
		tiempo.colorLoop = true;
		var vistos = Enumerable.Range(0, 20).Select(_ => { j.Run("frames 1"); return mat.GetColor("_Color").g; }).ToList();
		Assert.Contains(vistos, g => g > 0.3f);
	}

	[Fact]
	public void SwitcherStepsOnEachHitUpToTheLastThenStepsBack()
	{
		var j = Carrera();
		SinGenerador();
		var sw = C<MaterialSwitcherControlCS>("interruptor");
		var mat = O("anuncio").GetComponent<Renderer>().sharedMaterials[1];
		var golpe = O("trafico1").transform;
		// Each pass moves trafico1 onto the switch for one frame and away for one, so the three
		// passes count as three separate hits.
		for (int n = 1; n <= 3; n++)
		{
			golpe.position = O("interruptor").transform.position;
			j.Run("frames 1");
			golpe.position = new Vector3(100, 0, 0);
			j.Run("frames 1");
		}
		// Three hits leave colour index 2 and texture index 1. After 80 more frames, both have
		// stepped back by one.
		Assert.Equal(2, sw.colIdSw);
		Assert.Equal(1, sw.texIdSw);
		Assert.Equal("golpe_b", mat.GetTexture("_MainTex").name);
		j.Run("frames 20");
		Assert.Equal(Color.cyan, mat.GetColor("_Color"));
		j.Run("frames 60");
		Assert.Equal(1, sw.colIdSw);
		Assert.Equal(0, sw.texIdSw);
		Assert.Equal("golpe_a", mat.GetTexture("_MainTex").name);
	}
}
