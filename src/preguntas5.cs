/*
 * Runs a three-question quiz drawn from a ten-row table and records a win for level 5. Start
 * chooses three distinct rows and shows the first. Each answer handler marks the choice, locks the
 * buttons and calls reacer one second later. reacer either shows the next row or, after three,
 * calls evaluar. evaluar saves progress only when every answer was right, then loads s_preguntas5.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public class preguntas5 : MonoBehaviour {


	public Usuario usuario;

	public bool activo;
	public int etapa;
	/// <summary>
	/// tt counts correct answers and must reach 3 for a win.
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
	/// preguntasHechas counts rows shown so far, from 0 to 3, and indexes preguntasAleatorias.
	/// </summary>
	int preguntasHechas;


	void Start(){
		
		preguntasHechas = 0;

		// Each row holds the question and three answers. Column 1 fills res1_text, and
		// clicCorrecto places its tick beside the res1 object.
		preguntas = new string [,]{


			//pregunta , res1, res2, res3 // Bloque 5
			{"¿Quién es el señor Castro?","Un empresario, político y activista", "Un reportero de televisión","Un arqueólogo famoso"},
			{"¿Cuál era el nombre que adoptaba el señor Castro cuando se convertía en villano?","Corruptor", "Difamón","Frata"},
			{"¿Por qué emboscó Corruptor a la mamá de Nina?","Para robar los poderes de Hatun Warmi", "Porque frustraba todos sus planes","Porque no quería que se convirtiera en la protectora de Ecuador"},
			{"¿Dónde está Corruptor después de haber perdido contra Hatun Warmi?","En la cárcel", "En el hospital","Escapó"},
			{"¿Cómo murió la mamá de Nina?","En una emboscada", "No se menciona","En un accidente"},
			{"¿Quién es el responsable de la muerte de la mamá de Nina?","Corruptor", "Frata","Difamón"},
			{"¿Cuánto tiempo ha pasado desde la emboscada que mató a la mamá de Nina?","9 años", "6 años","8 años"},
			{"¿Quién se llevó el cuerpo de la mamá de Nina la noche de la emboscada?","Amaru Guamán", "Amaru Gómez","Camilo Castro"},
			{"¿Cuál es el nombre real de Hatun Warmi?","Nina", "Amaru","Chacana"},
			{"¿Por qué Amaru Guamán le pidió a Nina que se convirtiera en Hatun Warmi?","Porque Ecuador necesita una protectora", "Porque quiere venganza por la muerte de su esposa","Porque necesita ayuda en el trabajo como arqueólogo"}
		};


		usuario = GameObject.Find ("usuario").GetComponent<Usuario>();



		activo = true;




		etapa=1;
		tt=0;//total


				 
		aSonar = gameObject.GetComponent<AudioSource>();



		int numero;
		int len = 3;
		// Three zeros make the list indexable. Each pick from 0 to 9 is redrawn while it repeats
		// an earlier pick. For example, draws 9, 1, 9, 5 give 9, 1, 5.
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
		

		// For each new row this unlocks the buttons, clears the marks, fills the texts and
		// shuffles the answers; it does nothing once three rows are shown.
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

		// The tick sits 500 units left of res1's position after shuffling.
		float x= GameObject.Find ("res1").transform.position.x-500;
		float y= GameObject.Find ("res1").transform.position.y;
	
		visto.SetActive (true);
		visto.transform.position = new Vector2 (x, y);

		aSonar.clip = audios [0];
		aSonar.Play ();


		// Disabling the buttons keeps a second click from raising tt before reacer runs.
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
		
		// The third answer leaves preguntasHechas at 3, so the quiz ends here.
		if (preguntasHechas < 3) {
			armar ();
		} else {
			activo = false;
			evaluar ();
		}
	}

	private void evaluar(){
		if (tt == 3) {
			// nivel is set to 5 outright, without comparing it to the stored value, and saved as
			// "5".
			usuario.nivel = 5;
			usuario.nivel5 = 1;
			print ("gano");

			usuario.actualizar ("nivel5", "1","5");
		}
		// The results scene loads whether the quiz was won or lost.
		SceneManager.LoadScene ("s_preguntas5");
	}



	public void barajar(){
		
		// Makes five swaps of positions between res objects picked from 1 to 3; matching picks
		// leave things as they are.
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
