/*
 * Runs a three-question quiz drawn from a ten-row table and records a win for level 4. Start picks
 * three distinct rows and shows the first. Every answer handler shows a mark, plays a sound, locks
 * the buttons and schedules reacer after one second. reacer shows another row until three are
 * done, then calls evaluar. evaluar saves progress through the shared Usuario only for a perfect
 * score, and always loads s_preguntas4.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public class preguntas4 : MonoBehaviour {


	public Usuario usuario;

	public bool activo;
	public int etapa;
	/// <summary>
	/// tt counts correct answers; only 3 out of 3 counts as a win.
	/// </summary>
	public int tt;


	//objetos
	public Text pregunta_text;
	public Text res1_text;
	public Text res2_text;
	public Text res3_text;

	public GameObject visto;
	public GameObject cruz;

	public AudioClip[] audios;
	AudioSource aSonar;

	public Button boton1;
	public Button boton2;
	public Button boton3;


	List<int> preguntasAleatorias;//aleatotizar
	public string[,] preguntas;
	/// <summary>
	/// preguntasHechas counts rows already shown, from 0 to 3, and indexes preguntasAleatorias.
	/// </summary>
	int preguntasHechas;


	void Start(){
		
		preguntasHechas = 0;

		// Each row holds the question and three answers. Column 1 fills res1_text, and
		// clicCorrecto places its tick beside the res1 object.
		preguntas = new string [,]{


			//pregunta , res1, res2, res3 // Bloque 4
			{"¿Cómo se llamaba la persona que atacaba poblaciones en la Amazonia ecuatoriana?","Frata", "Nativa","Corruptor"},
			{"¿Cómo quería controlar los problemas en la Amazonia el doctor Castro?","Convenciendo a los pobladores para que dejen sus tierras", "Amenazando a la villana para que se detenga","Convenciendo a la villana a que pare los ataques"},
			{"¿Dónde está Frata después de haber perdido contra Hatun Warmi?","En la cárcel", "Escapó","En el hospital"},
			{"¿Cuál  era el problema que tenía que resolver Hatun Warmi?","Una mujer con extraños poderes estaba atacando a poblaciones autóctonas de la Amazonia", "Salvar al doctor Castro","Detener a una multitud de pobladores autóctonos"},
			{"¿Cómo resolvió el problema Hatun Warmi?","Habló con las poblaciones nativas y les ofreció que no serían molestados", "Trasladó a los pobladores a una zona más segura","Construyo nuevas edificaciones para los pobladores"},
			{"¿Cuál era el objetivo del doctor Castro?","Tener el acceso exclusivo a todas las riquezas naturales en la Amazonía", "Ayudar a los pobladores con mejores viviendas","Ayudar a los ladrones"},
			{"¿Cuál era el objetivo de Frata?","Atacar a las personas de la Amazonia para que dejen la región", "Ganar mucho dinero","Construir edificios en la Amazonia"},
			{"¿Cómo era percibido el doctor Castro por la ciudadanía?","Un hombre bondadoso y de buen corazón", "Ciudadano sospechoso","Empresario, político y activista más amable y bueno del Ecuador"},
			{"¿Cuáles poderes tenía Frata?","Poderes místicos", "Poderes sensoriales","Poderes misteriosos"},
			{"¿Qué esperaba Frata al luchar con Hatun Warmi?","Demostrarle a Corruptor que no necesita la fuerza de Hatun Warmi", "Ganar la pelea y triunfar","Desacreditar a Hatun Warmi"}
		};


		usuario = GameObject.Find ("usuario").GetComponent<Usuario>();



		activo = true;




		etapa=1;
		tt=0;//total


				 
		aSonar = gameObject.GetComponent<AudioSource>();



		int numero;
		int len = 3;
		// The list is created with three zeros so indexed assignment works. Each draw from 0 to 9
		// is repeated while it matches one of the first i picks. For example, draws 3, 8, 3, 0
		// give 3, 8, 0.
		preguntasAleatorias= new List<int>(new int[len]);
		for (int i = 0; i < len; i++) {

			numero = Random.Range (0, 10);
			while(preguntasAleatorias.GetRange(0, i).Contains(numero)){
				numero = Random.Range (0, 10);
			}

			preguntasAleatorias[i]=numero;

		}
		print("numeros: "+preguntasAleatorias[0]+" | "+preguntasAleatorias[1]+" | "+preguntasAleatorias[2]+" |el largo es: "+preguntasAleatorias.Count);



		armar();


	}



	public void armar(){
		

		// Only while fewer than three rows have been shown: this unlocks the buttons, hides the
		// previous tick or cross, fills the texts from the next chosen row and shuffles the
		// answers.
		if(preguntasHechas<3){

			boton1.interactable=true;
			boton2.interactable=true;
			boton3.interactable=true;

			visto.SetActive (false);
			cruz.SetActive (false);

			
			pregunta_text.text = preguntas[preguntasAleatorias[preguntasHechas], 0];
			res1_text.text 	   = preguntas[preguntasAleatorias[preguntasHechas], 1];
			res2_text.text 	   = preguntas[preguntasAleatorias[preguntasHechas], 2];
			res3_text.text     = preguntas[preguntasAleatorias[preguntasHechas], 3];

			preguntasHechas++;

			barajar();

		}



	}

	public void clicCorrecto(){
		tt++;

		// The tick is placed 500 units left of res1's current, shuffled position.
		float x= GameObject.Find ("res1").transform.position.x-500;
		float y= GameObject.Find ("res1").transform.position.y;
	
		visto.SetActive (true);
		visto.transform.position = new Vector2 (x, y);

		aSonar.clip = audios [0];
		aSonar.Play ();


		// Locking the buttons stops repeat clicks from counting twice during the one-second delay.
		boton1.interactable=false;
		boton2.interactable=false;
		boton3.interactable=false;

		Invoke ("reacer",1f);
	}


	public void clicIncorrecto1(){

		float x= GameObject.Find ("res2").transform.position.x+500;
		float y= GameObject.Find ("res2").transform.position.y;
		cruz.SetActive (true);
		cruz.transform.position = new Vector2 (x, y);
	
		aSonar.clip = audios [1];
		aSonar.Play ();


		boton1.interactable=false;
		boton2.interactable=false;
		boton3.interactable=false;


		Invoke ("reacer",1f);

	}

	public void clicIncorrecto2(){
		float x= GameObject.Find ("res3").transform.position.x+500;
		float y= GameObject.Find ("res3").transform.position.y;
		cruz.SetActive (true);
		cruz.transform.position = new Vector2 (x, y);

		aSonar.clip = audios [1];
		aSonar.Play ();

		boton1.interactable=false;
		boton2.interactable=false;
		boton3.interactable=false;


		Invoke ("reacer",1f);
	}



	public void reacer(){
		print ("reaciendo");
		
		// The third answer leaves preguntasHechas at 3, so it ends the quiz here.
		if (preguntasHechas < 3) {
			armar ();
		} else {
			activo = false;
			evaluar ();
		}
	}

	private void evaluar(){
		if (tt == 3) {
			// Max never lowers progress: a stored nivel of 5 stays 5, while 2 becomes 4.
			usuario.nivel = System.Math.Max (usuario.nivel, 4);
			usuario.nivel4 = 1;
			print ("gano");

			usuario.actualizar ("nivel4", "1",usuario.nivel.ToString ());
		}
		// The results scene loads on a win and on a loss.
		SceneManager.LoadScene ("s_preguntas4");
	}



	public void barajar(){
		
		// Makes five random swaps between two of res1, res2 and res3. A pair that names the same
		// object leaves its position unchanged.
		for(int i=0;i<5;i++){
			
			int r1=Random.Range(1,4);
			int r2=Random.Range(1,4);
			
			
			GameObject respuesta1 = GameObject.Find("res"+r1);
			GameObject respuesta2 = GameObject.Find("res"+r2);
			
			
			
			Vector3 pos1=respuesta1.transform.position;
			Vector3 pos2=respuesta2.transform.position;
			
			
			
			respuesta1.transform.position = pos2;
			respuesta2.transform.position = pos1;
		}
		
	}


}
