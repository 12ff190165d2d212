/*
 * Runs a three-question quiz. Start fills a table of ten questions, draws three distinct row
 * indices and calls armar, which shows the next question, counts it as asked and shuffles where
 * the answers sit. Each answer button's method marks the choice, plays a sound, locks the buttons
 * and schedules reacer after one second. reacer then asks the next question or, after the third,
 * calls evaluar, which uses the correct-answer count tt to update the Usuario object and reloads
 * the scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
 
public class preguntas1: MonoBehaviour{
    //VARIABLES
    public Usuario usuario;
    //estado del juego
    public bool activo;
    public int etapa;
    public int tt;

    public Text pregunta_text;

    public Text res1_text;
    
    public Text res2_text;

    public Text res3_text;

    public GameObject visto;
    public GameObject cruz;
    public AudioClip[] audios;
    private AudioSource aSonar;

    //varible para desactivar botones 
    public Button boton1;
    public Button boton2;
    public Button boton3;
    //aleatorios
    List<int> preguntasAleatorias;

    //preguntas
    public string[,]preguntas;
        private int preguntasHechas;

    //METODOS
    void Start()
    {
        preguntasHechas=0;
        //preguntas
        preguntas=new string[,]{
        {"¿Cuál es el nombre real de Hatun Warmi?","Nina","Chacana","Amaru"},
        {"¿Con qué nombre se conoce a la cruz andina?","Chacana","Amaru","Hatun Warmi"},
        {"¿Cómo murió la mamá de Nina?","En una emboscada","En un accidente","No se menciona"},
        {"¿Cuál de estos animales NO es un animal representado por la cruz andina?","Lagartija","Cóndor","Puma"},
        {"¿Cuál es la profesión de Amaru Guamán?","Arqueólogo","Empresario","Escritor"},
       {"¿Por qué Amaru Guamán le pidió a Nina que se convirtiera en Hatun Warmi?","Porque Ecuador necesita una protectora","Porque necesita ayuda en el trabajo como arqueólogo","Porque quiere venganza por la muerte de su esposa"},
       {"¿Quién es el señor Castro?","Un empresario, político y activista","Un reportero de televisión","Un arqueólogo famoso"},
       {"¿Cómo se llamaba el villano que controlaba mentalmente a los habitantes en la Sierra de Ecuador?","Difamón","Cerebro","Corruptor"},
       {"¿Cómo quería controlar los problemas en la Sierra el señor Castro?","Comprando las tierras de los manifestantes","Convenciéndolos para llegar a un acuerdo","Amenazándolos para que se detengan"},
       {"¿Dónde está Difamón después de haber perdido contra Hatun Warmi?","En la cárcel","En el hospital","Escapó"}
        };
        //recibo parametros de usuario
        usuario = GameObject.Find("usuario").GetComponent<Usuario>();
        //estado del juego
        activo=true;
        etapa=1;
        tt=0;

        // The AudioSource must be on this same GameObject.
        aSonar=gameObject.GetComponent<AudioSource>();

        //aleatorios
        int num;
        int capacidad = 3;
        preguntasAleatorias = new List<int>(capacidad);
        for (int i = 0; i < capacidad; i++) {
        //no se repiten 
        num=Random.Range(0, 10);
            while(preguntasAleatorias.Contains(num)){
                num=Random.Range(0, 10);
            }
            preguntasAleatorias.Add(num);    
        }
        print("numeros: "+preguntasAleatorias[0]+" | "+preguntasAleatorias[1]+" | "+preguntasAleatorias[2]+" |el largo es: "+preguntasAleatorias.Count);

        //armar la pregunta
        armar();

    }
    public void armar(){
    // preguntasHechas indexes preguntasAleatorias and is advanced only after the texts are
    // written, so it stays within the three chosen indices.
    if(preguntasHechas<3){
        //activo botones
        boton1.interactable=true;
        boton2.interactable=true;
        boton3.interactable=true;
        //desactivo banderas
        visto.SetActive(false);
        cruz.SetActive(false);
        //escribo pregunta y respuestas
        pregunta_text.text=preguntas[preguntasAleatorias[preguntasHechas],0];
        
        res1_text.text=preguntas[preguntasAleatorias[preguntasHechas],1];
        
        res2_text.text=preguntas[preguntasAleatorias[preguntasHechas],2];
        
        res3_text.text=preguntas[preguntasAleatorias[preguntasHechas],3];
        
        preguntasHechas++;
        // Shuffling moves the answer objects, not their texts, so the right answer stays on res1
        // wherever it ends up.
        barajar();
        }
        
    }


    public void clicCorrecto(){
        tt=tt+1;
        // res1 is looked up after the shuffle, so the mark follows its current position, 500 units
        // to its left.
        float visto_x=(GameObject.Find("res1").transform.position.x)-500;
        float visto_y= (GameObject.Find("res1").transform.position.y);
        visto.SetActive(true);
        visto.transform.position=new Vector2(visto_x,visto_y);
        
        
        // audios[0] is the sound for a right answer and audios[1] the sound for a wrong one.
        aSonar.clip=audios[0];
        aSonar.Play();
        boton1.interactable=false;
        boton2.interactable=false;
        boton3.interactable=false;
            // Invoke calls reacer by name after one second so the mark and sound can show; locking
            // the buttons first stops a second click from adding to tt again or scheduling another
            // reacer.
            Invoke("reacer",1);
    }
    //incorrectos
    public void clicIncorrecto1(){
        // The cross goes 500 units to the right of the chosen wrong answer, and tt is left
        // unchanged.
        float cruz_x=(GameObject.Find("res2").transform.position.x)+500;
        float cruz_y= (GameObject.Find("res2").transform.position.y);
        cruz.SetActive(true);
        cruz.transform.position=new Vector2(cruz_x,cruz_y);
        
        aSonar.clip=audios[1];
        aSonar.Play();
        
        boton1.interactable=false;
        boton2.interactable=false;
        boton3.interactable=false;
            Invoke("reacer",1);
    }

    public void clicIncorrecto2(){
        float cruz_x=(GameObject.Find("res3").transform.position.x)+500;
        float cruz_y= (GameObject.Find("res3").transform.position.y);
        cruz.SetActive(true);
        cruz.transform.position=new Vector2(cruz_x,cruz_y);
        
        aSonar.clip=audios[1];
        aSonar.Play();
        
        boton1.interactable=false;
        boton2.interactable=false;
        boton3.interactable=false;
            Invoke("reacer",1);
    }

    public void reacer(){
        print("reaciendo");
        // armar has already incremented preguntasHechas, so after the third question it equals 3
        // and evaluation runs.
        if(preguntasHechas<3){
            armar();
        }else{
            print("evaluando");
            activo=false;
            evaluar();
        }
        
        
    }
    
    private void evaluar(){
        // A pass raises nivel to at least 1, which makes the menu unlock the second level; a higher
        // nivel is kept. usuario.actualizar records the result.
        if(tt==3){
            usuario.nivel=System.Math.Max(usuario.nivel,1);
            usuario.nivel1=1;
            print("gano");
            usuario.actualizar("nivel1","1",usuario.nivel.ToString());
        }   
        // The reload happens whether or not the quiz was passed, so another attempt starts with a
        // fresh random draw.
        SceneManager.LoadScene("s_preguntas1");//recargamos la escena
    }
    public void barajar(){
        // Five random pair swaps among res1 to res3; when r1 equals r2 the swap changes nothing.
        // GameObject.Find returns only active objects, so all three must be active.
        for(int i=0; i < 5;i++){
            int r1 = Random.Range(1,4);
            int r2 = Random.Range(1,4);
            GameObject n1=GameObject.Find("res"+r1);
            GameObject n2=GameObject.Find("res"+r2);
            Vector3 auxP=n1.transform.position;
            Vector3 auxE=n2.transform.position;

            n1.transform.position=auxE;
            n2.transform.position=auxP;
        }

    }
}
