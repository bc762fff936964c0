/*
 * Builds an endless road ahead of the player by moving a fixed set of scene pieces forward instead
 * of creating new ones. Start shuffles which road segments and obstacle blocks fill each slot,
 * parks the pieces out of the way and sets the spawn counters. FixedUpdate then runs generador,
 * which reads the car's position from car_pos.varZ. Each time the car passes a trigger point,
 * generador moves the next road segment and the next block 200 units further on, with the block 78
 * units behind the road piece.
 */
using UnityEngine;

public class gen_traffN : MonoBehaviour {
	
private bool creado_c;
private int punto_creador_c;
private int posI_c;
private int nval_c;
private int n_pos_c;
private int i_c;

/// <summary>
/// Spawn state: punto_creador is the car z that triggers the next spawn, posI plus nval gives where
/// the next road piece goes, and i counts spawns so far.
/// </summary>
private bool creado;
private int punto_creador;
private int posI;
private int nval;
private int n_pos;
private int i;

/// <summary>
/// Lets the one-unit shift of punto_creador in generador happen once; after Start sets it true,
/// only generador changes it, and only to false.
/// </summary>
private bool par;

/// <summary>
/// Spawn counts at which a patrol group replaces a plain block and a transition segment replaces a
/// normal road piece; each grows by its own step after use. trans_pista is "AB" while the a
/// segments are placed and "BA" while the b segments are.
/// </summary>
private int gen_patrulla = 10;
private int gen_pista = 25;
private string trans_pista = "AB";

public Transform seg_000;
public Transform seg_1a0;
public Transform seg_2a0;
public Transform seg_3a0;
public Transform seg_1b0;
public Transform seg_2b0;
public Transform seg_3b0;
public Transform seg_ab0;
public Transform seg_ba0;
private Transform seg_00;
private Transform seg_1a;
private Transform seg_2a;
private Transform seg_3a;
private Transform seg_1b;
private Transform seg_2b;
private Transform seg_3b;
private Transform seg_ab;
private Transform seg_ba;

public Transform bloc_010;
public Transform bloc_020;
public Transform bloc_030;
public Transform bloc_040;
private Transform bloc_01;
private Transform bloc_02;
private Transform bloc_03;
private Transform bloc_04;

public Transform bloc_p110;
public Transform bloc_p210;
public Transform bloc_p310;
public Transform bloc_p410;
private Transform bloc_p11;
private Transform bloc_p21;
private Transform bloc_p31;
private Transform bloc_p41;

public Transform bloc_p120;
public Transform bloc_p220;
public Transform bloc_p320;
public Transform bloc_p420;
private Transform bloc_p12;
private Transform bloc_p22;
private Transform bloc_p32;
private Transform bloc_p42;

public Transform s_patrullas;

/// <summary>
/// Slot orders shuffled by ordenar: orden_3 picks which a/b segment pair fills each of the three
/// road slots, orden_4 which block set fills each of the four block slots.
/// </summary>
private int[] orden_3 = new int[]{0,1,2};
private int[] orden_4 = new int[]{0,1,2,3};

/// <summary>
/// Round-robin cursors: c_1 and c_2 cycle 0 to 2 over the a and b segments, c_3 and c_4 cycle 0 to
/// 3 over patrol and plain blocks.
/// </summary>
private int c_1;
private int c_2;
private int c_3;
private int c_4;

/// <summary>
/// Fisher–Yates shuffle: Random.Range with int bounds excludes the upper bound, so each pass swaps
/// the last unshuffled entry with one from 0 to i_o-1, giving a uniform permutation. It shuffles
/// whatever order the arrays hold, without resetting them.
/// </summary>
public virtual void ordenar (){
var i_o = 4;	
for (; i_o != 0 ; i_o--){

var n = Random.Range(0,i_o);
var temp = orden_4[i_o-1];
orden_4[i_o-1] = orden_4[n];
orden_4[n] = temp;
}

var ii_o = 3;	
for (; ii_o != 0 ; ii_o--){

var n = Random.Range(0,ii_o);
var temp = orden_3[ii_o-1];
orden_3[ii_o-1] = orden_3[n];
orden_3[n] = temp;
}
}


public virtual void Start() {
ordenar();
seg_00 = seg_000;
seg_ab = seg_ab0;
seg_ba = seg_ba0;

// Each road slot takes a whole a/b pair, and each block slot takes a plain block with its two
// patrol blocks, so linked pieces stay together. Example: orden_3 = {2,0,1} gives seg_1a/seg_1b =
// seg_3a0/seg_3b0.
if (orden_3[0] == 0) {
seg_1a = seg_1a0;
seg_1b = seg_1b0;
}
if (orden_3[0] == 1) {
seg_1a = seg_2a0;
seg_1b = seg_2b0;
}
if (orden_3[0] == 2) {
seg_1a = seg_3a0;
seg_1b = seg_3b0;
}
if (orden_3[1] == 0) {
seg_2a = seg_1a0;
seg_2b = seg_1b0;
}
if (orden_3[1] == 1) {
seg_2a = seg_2a0;
seg_2b = seg_2b0;
}
if (orden_3[1] == 2) {
seg_2a = seg_3a0;
seg_2b = seg_3b0;
}
if (orden_3[2] == 0) {
seg_3a = seg_1a0;
seg_3b = seg_1b0;
}
if (orden_3[2] == 1) {
seg_3a = seg_2a0;
seg_3b = seg_2b0;
}
if (orden_3[2] == 2) {
seg_3a = seg_3a0;
seg_3b = seg_3b0;
}


if (orden_4[0] == 0) {
bloc_01 = bloc_010;
bloc_p11 = bloc_p110;
bloc_p12 = bloc_p120;
}
if (orden_4[0] == 1) {
bloc_01 = bloc_020;
bloc_p11 = bloc_p210;
bloc_p12 = bloc_p220;
}
if (orden_4[0] == 2) {
bloc_01 = bloc_030;
bloc_p11 = bloc_p310;
bloc_p12 = bloc_p320;
}
if (orden_4[0] == 3) {
bloc_01 = bloc_040;
bloc_p11 = bloc_p410;
bloc_p12 = bloc_p420;
}
if (orden_4[1] == 0) {
bloc_02 = bloc_010;
bloc_p21 = bloc_p110;
bloc_p22 = bloc_p120;
}
if (orden_4[1] == 1) {
bloc_02 = bloc_020;
bloc_p21 = bloc_p210;
bloc_p22 = bloc_p220;
}
if (orden_4[1] == 2) {
bloc_02 = bloc_030;
bloc_p21 = bloc_p310;
bloc_p22 = bloc_p320;
}
if (orden_4[1] == 3) {
bloc_02 = bloc_040;
bloc_p21 = bloc_p410;
bloc_p22 = bloc_p420;
}
if (orden_4[2] == 0) {
bloc_03 = bloc_010;
bloc_p31 = bloc_p110;
bloc_p32 = bloc_p120;
}
if (orden_4[2] == 1) {
bloc_03 = bloc_020;
bloc_p31 = bloc_p210;
bloc_p32 = bloc_p220;
}
if (orden_4[2] == 2) {
bloc_03 = bloc_030;
bloc_p31 = bloc_p310;
bloc_p32 = bloc_p320;
}
if (orden_4[2] == 3) {
bloc_03 = bloc_040;
bloc_p31 = bloc_p410;
bloc_p32 = bloc_p420;
}
if (orden_4[3] == 0) {
bloc_04 = bloc_010;
bloc_p41 = bloc_p110;
bloc_p42 = bloc_p120;
}
if (orden_4[3] == 1) {
bloc_04 = bloc_020;
bloc_p41 = bloc_p210;
bloc_p42 = bloc_p220;
}
if (orden_4[3] == 2) {
bloc_04 = bloc_030;
bloc_p41 = bloc_p310;
bloc_p42 = bloc_p320;
}
if (orden_4[3] == 3) {
bloc_04 = bloc_040;
bloc_p41 = bloc_p410;
bloc_p42 = bloc_p420;
}

seg_00.position = new Vector3(0,-0.08f,-662);
// Every piece except the start segment waits at height 400 until generador moves it into place;
// the patrol group waits far behind at z -10000.
seg_1a.position = new Vector3(0,400,0);
seg_2a.position = new Vector3(0,400,0);
seg_3a.position = new Vector3(0,400,0);
seg_1b.position = new Vector3(0,400,0);
seg_2b.position = new Vector3(0,400,0);
seg_3b.position = new Vector3(0,400,0);
seg_ab.position = new Vector3(0,400,0);
seg_ba.position = new Vector3(0,400,0);
s_patrullas.position = new Vector3(0,0,-10000);

bloc_01.position = new Vector3(0,400,0);
bloc_02.position = new Vector3(0,400,0);
bloc_03.position = new Vector3(0,400,0);
bloc_04.position = new Vector3(0,400,0);

bloc_p11.position = new Vector3(0,400,0);
bloc_p21.position = new Vector3(0,400,0);
bloc_p31.position = new Vector3(0,400,0);
bloc_p41.position = new Vector3(0,400,0);

bloc_p12.position = new Vector3(0,400,0);
bloc_p22.position = new Vector3(0,400,0);
bloc_p32.position = new Vector3(0,400,0);
bloc_p42.position = new Vector3(0,400,0);

// The first trigger is car z -799; the first road piece then lands at -662+200 = -462 and its
// block at -740+200 = -540.
creado = false;
punto_creador = -799;
posI = -662;
nval = 200;
n_pos = 0;
i = 0;

creado_c = false;
punto_creador_c = -799;
posI_c = -740;
nval_c = 300;
n_pos_c = 0;
i_c = 0;
par = true;
}

public virtual void FixedUpdate() {
generador();
}

public virtual void generador() {
	var poscar_z = default(int);
	
	// varZ is offset by 50 and truncated toward zero, so varZ -749 gives -799 and meets the first
	// trigger.
	poscar_z = (int)(car_pos.varZ-50);
	
	// Fires only when the truncated value is exactly 0, that is varZ strictly between 49 and 51,
	// and only once; it delays every later trigger by one unit.
	if (poscar_z==0 && par) {
		punto_creador++;
		par = false;
	}
	
	// Alternates between two calls. A spawning call sets creado, and the next call moves the
	// trigger point 200 ahead and clears creado. The trigger is hit once poscar_z reaches
	// punto_creador, so a car that skips past that value still spawns.
	if (creado==false) {
		
	if (poscar_z>=punto_creador) {
		
			// Both positions add nval, which grows by 200 per spawn, so road pieces land at -462,
			// -262, -62 and so on.
			n_pos = posI+nval;
			n_pos_c = posI_c+nval;			
				
			// When the spawn count reaches 25, 50 and so on, the transition piece is placed
			// instead of a normal segment, and trans_pista flips so the following pieces come from
			// the other set.
			if (gen_pista==i) {
				
				if (trans_pista=="AB") {
					seg_ab.position = new Vector3(0,-0.08f,n_pos);
					trans_pista = "BA";
				}
				else {
					seg_ba.position = new Vector3(0,-0.08f,n_pos);
					trans_pista = "AB";
				}
				gen_pista += 25;
			}
			else if (trans_pista=="AB") {
				// A segment of the current set is moved ahead again three placements of that set
				// later.
				switch (c_1) {
				case 0:
				seg_1a.position = new Vector3(0,-0.08f,n_pos);
				break;
				case 1:
				seg_2a.position = new Vector3(0,-0.08f,n_pos);
				break;
				case 2:
				seg_3a.position = new Vector3(0,-0.08f,n_pos);
				break;
				}
			c_1++;
			if (c_1==3) {c_1=0;}
			}
			else {
			
				switch (c_2) {
				case 0:
				seg_1b.position = new Vector3(0,-0.08f,n_pos);
				break;
				case 1:
				seg_2b.position = new Vector3(0,-0.08f,n_pos);
				break;
				case 2:
				seg_3b.position = new Vector3(0,-0.08f,n_pos);
				break;

				}
				c_2++;
				if (c_2==3) {c_2=0;}
			}
			
			
			// When the spawn count reaches 10, 20 and so on, a patrol pair and s_patrullas go to
			// the block position instead of a plain block.
			if (gen_patrulla==i) {
				
				switch (c_3) {
				case 0:
				bloc_p11.position = new Vector3(0,0,n_pos_c);
				bloc_p12.position = new Vector3(0,0,n_pos_c);
				break;
				case 1:
				bloc_p21.position = new Vector3(0,0,n_pos_c);
				bloc_p22.position = new Vector3(0,0,n_pos_c);
				break;
				case 2:
				bloc_p31.position = new Vector3(0,0,n_pos_c);
				bloc_p32.position = new Vector3(0,0,n_pos_c);
				break;
				case 3:
				bloc_p41.position = new Vector3(0,0,n_pos_c);
				bloc_p42.position = new Vector3(0,0,n_pos_c);
				break;
				}
				c_3++;
				if (c_3==4) {c_3=0;}
			s_patrullas.position = new Vector3(0,0,n_pos_c);
					gen_patrulla += 10;
			}
			else {
			switch (c_4) {
				case 0:
				bloc_01.position = new Vector3(0,0,n_pos_c);
				break;
				case 1:
				bloc_02.position = new Vector3(0,0,n_pos_c);
				break;
				case 2:
				bloc_03.position = new Vector3(0,0,n_pos_c);
				break;
				case 3:
				bloc_04.position = new Vector3(0,0,n_pos_c);
				break;
				}
				c_4++;
				if (c_4==4) {c_4=0;}
			}
			
			
		nval += 200;
	
			i++;
		
		creado = true;
		
		}
	}
	else {
	punto_creador += 200;
	creado = false;
	}
	
	
	
	// FixedUpdate can run several times or not at all in one frame, so this may collect more than
	// once in a frame whose count is a multiple of 56, or not at all in such a frame.
	if (Time.frameCount%56==0) System.GC.Collect();
}
}
