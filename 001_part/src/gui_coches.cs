/*
 * Lets the player pick one of six paint options for a car and applies it to that car's materials.
 * The colour buttons save an index under the car's PlayerPrefs key. Awake and Update read that
 * index back and repaint every frame, so a saved choice shows on the next frame and persists
 * between sessions.
 */
using UnityEngine;

public class gui_coches : MonoBehaviour {
	
public Material mat_car;
public Material mat_car2;
public Texture[] tex_car;

int color_car;

public bool coche_1;
public bool coche_2;
public bool coche_3;
public bool coche_4;
public bool coche_5;
public bool coche_6;
public bool coche_7;
public bool coche_8;

public Color pink;


public virtual void Awake() {

	color_car = get_color();
	
	camb_color();
}


public virtual void Update() {
	
		color_car = get_color();
	camb_color();
}



/// <summary>
/// Button handlers: each only saves its index; the repaint happens in the next Update.
/// </summary>
public virtual void color_1() {

set_color(0);
}

public virtual void color_2() {

set_color(1);
}

public virtual void color_3() {

set_color(2);
}

public virtual void color_4() {

set_color(3);
}

public virtual void color_5() {

set_color(4);
}

public virtual void color_6() {

set_color(5);
}

/// <summary>
/// With several coche flags set, the highest-numbered one wins; with none set, or a missing key,
/// the result is 0.
/// </summary>
public virtual int get_color() {

var car_cc = default(int);

	if (coche_1) {car_cc = PlayerPrefs.GetInt("col_car1");}
	if (coche_2) {car_cc = PlayerPrefs.GetInt("col_car2");}
	if (coche_3) {car_cc = PlayerPrefs.GetInt("col_car3");}
	if (coche_4) {car_cc = PlayerPrefs.GetInt("col_car4");}
	if (coche_5) {car_cc = PlayerPrefs.GetInt("col_car5");}
	if (coche_6) {car_cc = PlayerPrefs.GetInt("col_car6");}
	if (coche_7) {car_cc = PlayerPrefs.GetInt("col_car7");}
	if (coche_8) {car_cc = PlayerPrefs.GetInt("col_car8");}


return car_cc;
}

public virtual void set_color(int c) {
	
	if (coche_1) {PlayerPrefs.SetInt("col_car1",c);}
	if (coche_2) {PlayerPrefs.SetInt("col_car2",c);}
	if (coche_3) {PlayerPrefs.SetInt("col_car3",c);}
	if (coche_4) {PlayerPrefs.SetInt("col_car4",c);}
	if (coche_5) {PlayerPrefs.SetInt("col_car5",c);}
	if (coche_6) {PlayerPrefs.SetInt("col_car6",c);}
	if (coche_7) {PlayerPrefs.SetInt("col_car7",c);}
	if (coche_8) {PlayerPrefs.SetInt("col_car8",c);}
	
}


/// <summary>
/// Car 6 takes shader colours on two materials; other cars swap the main texture from tex_car,
/// which needs at least six entries. Indexes outside 0 to 5 leave the materials unchanged. Setting
/// properties on a shared Material affects every renderer using it.
/// </summary>
public virtual void camb_color() {

if (!coche_6) {
switch (color_car) {
case 0: 
mat_car.SetTexture("_MainTex",tex_car[0]);
break;
case 1: 
mat_car.SetTexture("_MainTex",tex_car[1]);
break;
case 2: 
mat_car.SetTexture("_MainTex",tex_car[2]);
break;
case 3: 
mat_car.SetTexture("_MainTex",tex_car[3]);
break;
case 4: 
mat_car.SetTexture("_MainTex",tex_car[4]);
break;
case 5: 
mat_car.SetTexture("_MainTex",tex_car[5]);
break;

}
}
else {
switch (color_car) {
case 0: 
mat_car.SetColor("_MainTexColor",Color.green);
mat_car.SetColor("_RefColor",Color.white);
mat_car2.SetColor("_Color",Color.green);
break;
case 1: 
mat_car.SetColor("_MainTexColor",Color.yellow);
mat_car.SetColor("_RefColor",Color.gray);
mat_car2.SetColor("_Color",Color.yellow);
break;
case 2: 
mat_car.SetColor("_MainTexColor",Color.red);
mat_car.SetColor("_RefColor",Color.white);
mat_car2.SetColor("_Color",Color.red);
break;
case 3: 
mat_car.SetColor("_MainTexColor",Color.blue);
mat_car.SetColor("_RefColor",Color.gray);
mat_car2.SetColor("_Color",Color.blue);
break;
case 4: 
mat_car.SetColor("_MainTexColor",Color.cyan);
mat_car.SetColor("_RefColor",Color.blue);
mat_car2.SetColor("_Color",Color.cyan);
break;
case 5: 
mat_car.SetColor("_MainTexColor",Color.white);
mat_car.SetColor("_RefColor",pink);
mat_car2.SetColor("_Color",Color.white);
break;

}
}

}
}
