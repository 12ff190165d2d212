/*
 * Runs a three-question quiz drawn from a ten-row table and records a win for level 3. Start picks
 * three distinct rows and shows the first. Each answer handler marks the pick, locks the buttons
 * and calls reacer one second later. reacer shows the next row or, after the third, calls evaluar.
 * evaluar saves progress through the shared Usuario only when all three answers were right, then
 * loads s_preguntas3.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public class preguntas3 : MonoBehaviour {


	public Usuario usuario;

	public bool activo;
	public int etapa;
	/// <summary>
	/// tt counts correct answers; a win needs it to reach 3.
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


			//pregunta , res1, res2, res3 // Bloque 3
			{"¿Cuál  era el problema que tenía que resolver Hatun Warmi?", "Detener los barcos  que estaban realizando pesca ilegal de especies protegidas", "Detener a los villanos en la Costa","Detener los barcos que estaban navegando en Galápagos"},
			{"¿Cómo iba a premiar Corruptor a Predador?","Dejándole comer pepinos de mar y lobos marinos", "Con un barco para que continúe pescando ilegalmente","Con una fuerte suma de dinero"},
			{"¿Cuál era el objetivo del señor Castro?","Controlar toda la flota de barcos en Galápagos", "Ayudar a los ladrones","Ayudar a los animales de Galápagos"},
			{"¿Cuál era el objetivo de Predador?","Dañar el equilibrio ecológico de Galápagos", "Ganar mucho dinero","Colocar más barcos en Galápagos"},
			{"¿Cómo era percibido el señor Castro por la ciudadanía?","Empresario, político y activista más amable y bueno del Ecuador", "Ciudadano sospechoso","Héroe del pueblo"},
			{"¿Dónde descubrió Hatun Warmi al líder de la banda?","En uno de los barcos", "En la playa","En las bodegas"},
			{"¿Cómo se llamaba el villano que lideraba la pesca ilegal en Galápagos?","Predador", "Corruptor","Difamón"},
			{"¿Cómo quería controlar los problemas en las Islas Galápagos el señor Castro?","Montar una vigilancia exclusiva con sus barcos cerca de Galápagos", "Dando espacio libre a los barcos para que pasen","Llevando ayuda a las personas en las islas"},
			{"¿Dónde está Predador después de haber perdido contra Hatun Warmi?","En la cárcel", "En el hospital","Escapó"},
			{"¿Qué temía el padre de Hatun Warmi?","Que su hija cayera en una emboscada", "Que su hija fuera golpeada","Que en la pelea hubiera varios villanos"}
		};


		usuario = GameObject.Find ("usuario").GetComponent<Usuario>();



		activo = true;




		etapa=1;
		tt=0;//total


				 
		aSonar = gameObject.GetComponent<AudioSource>();



		int numero;
		int len = 3;
		// The list starts with three zeros so indexed assignment works. The loop redraws from 0 to
		// 9 until the number is not among the i values already chosen. For example, draws 4, 4, 7,
		// 2 give 4, 7, 2.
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
		

		// While fewer than three rows have been shown, this re-enables the buttons, hides the last
		// answer's marks, fills the texts and shuffles the answer positions.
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

		// The tick goes 500 units left of res1's position after shuffling.
		float x= GameObject.Find ("res1").transform.position.x-500;
		float y= GameObject.Find ("res1").transform.position.y;
	
		visto.SetActive (true);
		visto.transform.position = new Vector2 (x, y);

		aSonar.clip = audios [0];
		aSonar.Play ();


		// Locking the buttons stops a second click from adding to tt before reacer runs.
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
		
		// After the third row preguntasHechas is 3, so this answer ends the quiz.
		if (preguntasHechas < 3) {
			armar ();
		} else {
			activo = false;
			evaluar ();
		}
	}

	private void evaluar(){
		if (tt == 3) {
			// Max keeps higher progress: a stored nivel of 5 stays 5, while 1 becomes 3.
			usuario.nivel = System.Math.Max (usuario.nivel, 3);
			usuario.nivel3 = 1;
			print ("gano");

			usuario.actualizar ("nivel3", "1",usuario.nivel.ToString ());
		}
		// The results scene loads whether or not the quiz was won.
		SceneManager.LoadScene ("s_preguntas3");
	}



	public void barajar(){
		
		// Makes five swaps of two answer objects picked from res1 to res3. When both picks match,
		// the swap changes nothing.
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
