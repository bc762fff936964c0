/*
 * Scrolls the "_MainTexture" offset of mt_lada each physics step. ejex scrolls x at vel and zeroes
 * y; ejey scrolls y at vel and sets x to a hundredth of the player's truncated x from
 * car_pos.varX.
 */
using UnityEngine;

[System.Serializable]
public class animartextura_n : MonoBehaviour {
private float x = 0;

private float y;

private Vector2 offset;

public float vel = 0.001f;
public Material mt_lada;
public bool ejex;
public bool ejey;



public void FixedUpdate(){
	int car_m;
	
	car_m= (int)car_pos.varX;

if(ejex){
x += vel;
y = 0;
}
if(ejey){
// The table covers -14 to 14 in steps of 0.01, so varX -7.9 gives -7 and x -0.07. Outside that
// range x keeps its last value.
y += vel;


	if(car_m==0)x = 0;
	if(car_m==1)x = 0.01f;
	if(car_m==2)x = 0.02f;
	if(car_m==3)x = 0.030f;
	if(car_m==4)x = 0.040f;
	if(car_m==5)x = 0.050f;
	if(car_m==6)x = 0.06f;
	if(car_m==7)x = 0.07f;
	if(car_m==8)x = 0.08f;
	if(car_m==9)x = 0.090f;
	if(car_m==10)x = 0.1f;
	if(car_m==11)x = 0.11f;
	if(car_m==12)x = 0.12f;
	if(car_m==13)x = 0.130f;
	if(car_m==14)x = 0.14f;

	if(car_m==-1)x = -0.01f;
	if(car_m==-2)x = -0.02f;
	if(car_m==-3)x = -0.030f;
	if(car_m==-4)x = -0.040f;
	if(car_m==-5)x = -0.050f;
	if(car_m==-6)x = -0.06f;
	if(car_m==-7)x = -0.07f;
	if(car_m==-8)x = -0.08f;
	if(car_m==-9)x = -0.090f;
	if(car_m==-10)x = -0.1f;
	if(car_m==-11)x = -0.11f;
	if(car_m==-12)x = -0.12f;
	if(car_m==-13)x = -0.130f;
	if(car_m==-14)x = -0.14f;
}

offset = new Vector2(x , y);
mt_lada.SetTextureOffset ("_MainTexture", offset);
}
}
