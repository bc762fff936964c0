/*
 * Builds an endless road ahead of car_pos.varZ. Each time that value minus 50, truncated, reaches
 * punto_creador, one call places a background segment at n_pos and a traffic block at n_pos_c. The
 * next call raises the threshold by 200, so spawning and advancing alternate through the creado
 * flag. Segments come from an A set until a transition piece swaps to the B set, and back again.
 * Objects are tracked only by their names, "segmento_i" and "bloque_i", which later calls use to
 * find and destroy pieces left behind.
 */
using UnityEngine;

[System.Serializable]
public partial class gen_traff : MonoBehaviour
{
	
	public Transform coches_1;
	public Transform coches_2;
	public Transform coches_3;
	public Transform coches_4;
	
	public Transform patrullas_1;
	public Transform patrullas_2;
	public Transform patrullas_3;
	public Transform patrullas_4;

	private bool creado_c; //instanciar_c
	
	private int punto_creador_c;
	
	/// <summary>
	/// Base z of traffic blocks; together with the shared nval, the first block lands at -540, then
	/// -340, and so on.
	/// </summary>
	private int posI_c = -740;
	private int nval_c = 300;
	private int n_pos_c = 0;
	private int i_c = 0;
	
	public Transform fondo_prt_0;
	
	public Transform fondo_prt_1a;
	public Transform fondo_prt_2a;
	public Transform fondo_prt_3a;
	
	public Transform fondo_prt_ab;
	public Transform fondo_prt_ba;
	
	public Transform fondo_prt_1b;
	public Transform fondo_prt_2b;
	public Transform fondo_prt_3b;
	
	private bool creado; //instanciar
	
	private int punto_creador;
	
	/// <summary>
	/// Base z of segments; it matches the initial piece at -662, so the first spawned segment (-662
	/// + 200 = -462) follows it 200 units on.
	/// </summary>
	private int posI = -662;
	private int nval = 200;
	private int n_pos = 0;
	private int i = 0;
	
	private bool par;
	
	/// <summary>
	/// Index of the next police block; it advances by 10, so blocks 10, 20, 30 are patrols.
	/// </summary>
	private int gen_patrulla = 10;
	/// <summary>
	/// Index of the next transition segment; it advances by 25.
	/// </summary>
	private int gen_pista = 25;
	
	/// <summary>
	/// Current segment set: "AB" means A-set pieces are in use and the next transition is
	/// fondo_prt_ab.
	/// </summary>
	private string trans_pista = "AB";
	
	public void Start () 
	{
		creado = false;
		punto_creador = -799;
		Transform n_p;
		// The initial piece is named plainly "segmento", which the cleanup below looks for once
		// numbered segments exist.
		n_p = Instantiate(fondo_prt_0, new Vector3(0, -0.08f, -662), Quaternion.Euler(0, 0, 0)) as Transform;
		n_p.name="segmento";

		creado_c = false;
		
		punto_creador_c = -799;		
		
		par = true;
	}
	
	public void FixedUpdate () {
		generador();
	}
	
	public void generador ()
	{
		// Integer cast truncates; a spawn triggers on the first tick where this reaches
		// punto_creador, so a car crossing it in one tick still spawns.
		int colz = (int)(car_pos.varZ - 50);
		
		// Fires only the first time the truncated value is exactly 0, shifting the threshold by
		// one; par keeps it from repeating.
		if(colz == 0 && par)
		{
			punto_creador++;
			par = false;
		}
		
		if(!creado)
		{
			// With punto_creador at -799, the first spawn happens as soon as car_pos.varZ is at
			// least -749.
			if(colz >= punto_creador)
			{//printeo a partir de aquí
				n_pos = posI + nval;
				
				n_pos_c = posI_c + nval;
				
				// With i starting at 0, pieces 0 to 24 come from the A set, piece 25 is
				// fondo_prt_ab, pieces 26 to 49 come from the B set, and piece 50 is fondo_prt_ba.
				if(gen_pista == i)
				{//segmento
				
					if(trans_pista == "AB")
					{
						Transform x = Instantiate(fondo_prt_ab,  new Vector3 (0, -.08f, n_pos), Quaternion.Euler (0, 0, 0)) as Transform;
						x.name="segmento_" + i;
						trans_pista = "BA";
					}
					else
					{
						Transform yy = Instantiate(fondo_prt_ba,  new Vector3 (0, -.08f, n_pos), Quaternion.Euler (0, 0, 0)) as Transform;
						yy.name="segmento_" + i;
						trans_pista = "AB";
					}
					
					gen_pista = gen_pista + 25;
				}
				else
				{//pieza de fondo
					if(trans_pista == "AB")//a
					{
				
							// Random.Range(0, 3) yields 0, 1 or 2, one value for each of the three
							// A prefabs.
							int n_a = Random.Range(0, 3);
							
							if (n_a == 0)
							{
								Transform n_p_a1 = Instantiate(fondo_prt_1a,  new Vector3 (0, -.08f, n_pos), Quaternion.Euler (0, 0, 0)) as Transform;
								n_p_a1.name="segmento_" + i;
							}
							if (n_a == 1)
							{
							Transform n_p_a2 = Instantiate(fondo_prt_2a,  new Vector3 (0, -.08f, n_pos), Quaternion.Euler (0, 0, 0)) as Transform;
							n_p_a2.name="segmento_" + i;
							}
							if (n_a == 2)
							{
							Transform n_p_a3 = Instantiate(fondo_prt_3a,  new Vector3 (0, -.08f, n_pos), Quaternion.Euler (0, 0, 0)) as Transform;
							n_p_a3.name="segmento_" + i;
							}
					}
					else//b
					{
							int n_b = Random.Range(0, 3);
				
							if (n_b == 0)
							{
							Transform n_p_b1 = Instantiate(fondo_prt_1b,  new Vector3 (0, -.08f, n_pos), Quaternion.Euler (0, 0, 0)) as Transform;
							n_p_b1.name="segmento_" + i;
							}
							if (n_b == 1)
							{
							Transform n_p_b2 = Instantiate(fondo_prt_2b,  new Vector3 (0, -.08f, n_pos), Quaternion.Euler (0, 0, 0)) as Transform;
							n_p_b2.name="segmento_" + i;
							}
							if (n_b == 2)
							{
							Transform n_p_b3 = Instantiate(fondo_prt_3b,  new Vector3 (0, -.08f, n_pos), Quaternion.Euler (0, 0, 0)) as Transform;
							n_p_b3.name="segmento_" + i;
							}
					}
				}
				
				// A police block replaces the ordinary car block at that index; Random.Range(0, 4)
				// chooses among four prefabs.
				if(gen_patrulla == i)
				{//prueba policia
					
					int n_h = Random.Range(0, 4);
				
				if (n_h == 0)
				{
					Transform n_h1 = Instantiate(patrullas_1,  new Vector3 (0, 0, n_pos_c), Quaternion.identity) as Transform;
					n_h1.name="bloque_" + i;
				}
				if (n_h == 1)
				{
					Transform n_h2 = Instantiate(patrullas_2,  new Vector3 (0, 0, n_pos_c), Quaternion.identity) as Transform;
					n_h2.name="bloque_" + i;
				}
				if (n_h == 2)
				{
					Transform n_h3 = Instantiate(patrullas_3,  new Vector3 (0, 0, n_pos_c), Quaternion.identity) as Transform;
					n_h3.name="bloque_" + i;
				}
				if (n_h == 3)
				{
					Transform n_h4 = Instantiate(patrullas_4,  new Vector3 (0, 0, n_pos_c), Quaternion.identity) as Transform;
					n_h4.name="bloque_" + i;
				}
					
					gen_patrulla = gen_patrulla + 10;
				}
				else
				{
					int n = Random.Range(0, 4);
					if (n == 0)
					{
					Transform n1 = Instantiate(coches_1,  new Vector3 (0, 0, n_pos_c), Quaternion.identity) as Transform;
					n1.name="bloque_" + i;
					}
					if (n == 1)
					{
					Transform n2 = Instantiate(coches_2,  new Vector3 (0, 0, n_pos_c), Quaternion.identity) as Transform;
					n2.name="bloque_" + i;
					}
					if (n == 2)
					{
					Transform n3 = Instantiate(coches_3,  new Vector3 (0, 0, n_pos_c), Quaternion.identity) as Transform;
					n3.name="bloque_" + i;
					}
					if (n == 3)
					{
					Transform n4 = Instantiate(coches_4,  new Vector3 (0, 0, n_pos_c), Quaternion.identity) as Transform;
					n4.name="bloque_" + i;
					}
				}
			
				// nval grows by 200 after each spawn, so both segments and blocks are spaced 200
				// apart.
				nval = nval + 200;			
				
				i++;
				creado = true;
				
			}
			
			// i has already been incremented here. When segmento_2 has just spawned (i = 3),
			// segmento_0 and the initial "segmento" are removed, so at most three numbered
			// segments stay.
			if(i >= 3)
			{
				
				int s = i - 3;
				Destroy(GameObject.Find("segmento_" + s), 0);
				if(GameObject.Find("segmento"))
					Destroy(GameObject.Find("segmento"), 0);
				
			}
			
			// Blocks are kept one step longer: at i = 4, bloque_0 is destroyed.
			if(i >= 4)
			{
				int n2 = i - 4;
				Destroy(GameObject.Find("bloque_" + n2), 0);
				if(GameObject.Find("bloque"))
				{
					
				}
			}
		}
		else
		{
			// Runs on the call after a spawn, moving the next trigger point 200 units further in
			// step with the spacing.
			punto_creador = punto_creador + 200;
			creado = false;
			
		}
		
		// Logs the spawn state on every physics step.
		print("n_pos: " + n_pos + " posI: " + posI + " nval: " + nval + " punto_creador: " + punto_creador + " posZ: " + colz);
	}
	
}
