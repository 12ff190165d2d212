/*
 * Runs the second three-question quiz. Start fills a ten-row table, draws three distinct row
 * indices and calls armar, which writes the next question and its answers into the texts, counts
 * it as asked and shuffles the answer positions. An answer click shows a check or a cross, plays a
 * clip, locks the three buttons and schedules reacer one second later. reacer either builds the
 * next question or, after the third, calls evaluar, which uses tt, the count of right answers, to
 * update the Usuario object before reloading the scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
 
public class preguntas2: MonoBehaviour{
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
   {"¿Cómo se llamaba la mente maestra detrás del daño al mar en las costas ecuatorianas?","Coimina","Ladrona","Corruptor"},
   {"¿Cómo quería controlar los problemas en la Costa el señor Castro?","Ofreciendo a los  que trabajen por poco dinero en su empresa","Amenazándolos para que se detengan","Convenciéndolos para que abandonen sus tierras"},
   {"¿Dónde está Coimina después de haber perdido contra Hatun Warmi?","En la cárcel","Escapó","En el hospital"},
   {"¿Cuáles poderes le otorgó la serpiente  a Hatun Warmi?","Visión y percepción superior","Fuerza y agilidad","Capacidad de volar"},
   {"¿Por qué al papá le daba mala espina?","El villano estaba esperándola","Los secuaces podían escapar de la cárcel","El villano tenía  muchos secuaces"},
   {"¿Cuál era el objetivo del señor Castro?","Comprarles sus negocios a precios muy bajos","Ayudar a los ladrones","Ayudar a los habitantes de la Costa"},
   {"¿Quién era el jefe de  Coimina?","Corruptor","Eliminador","Destructor"},
   {"¿Cuál es la misión de Hatun Warmi?","Ser la protectora de Ecuador","Tener muchos poderes","Apoyar a su padre"},
   {"¿Cómo era percibido el señor Castro por la ciudadanía?","Héroe del pueblo","El mejor político","Ciudadano sospechoso"},
   {"¿Cómo supo Hatun Warmi dónde estaba la mente  detrás del daño ambiental?","Interrogando a los moradores","Conversando con sus amigos policías","En las noticias"}
        };
        //recibo parametros de usuario
        usuario = GameObject.Find("usuario").GetComponent<Usuario>();
        //estado del juego
        activo=true;
        etapa=1;
        tt=0;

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
    // The counter is advanced only after the texts are filled, so it stays a valid index into the
    // three chosen rows.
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
        // barajar swaps object positions rather than texts, so the right answer remains on res1
        // after the shuffle.
        barajar();
        }
        
    }


    public void clicCorrecto(){
        tt=tt+1;
        // Reading res1's position after the shuffle places the check mark 500 units to the left of
        // wherever the right answer now sits.
        float visto_x=(GameObject.Find("res1").transform.position.x)-500;
        float visto_y= (GameObject.Find("res1").transform.position.y);
        visto.SetActive(true);
        visto.transform.position=new Vector2(visto_x,visto_y);
        
        
        aSonar.clip=audios[0];
        aSonar.Play();
        boton1.interactable=false;
        boton2.interactable=false;
        boton3.interactable=false;
            // Invoke finds reacer by its name and runs it one second later, leaving time for the
            // feedback; the buttons are locked beforehand so a second click can neither add to tt
            // nor queue another reacer.
            Invoke("reacer",1);
    }
    //incorrectos
    public void clicIncorrecto1(){
        // A wrong answer shows the cross 500 units to the right of that answer and leaves tt
        // unchanged; clicIncorrecto2 does the same for res3.
        float cruz_x=(GameObject.Find("res2").transform.position.x)+500;
        float cruz_y= (GameObject.Find("res2").transform.position.y);
        cruz.SetActive(true);
        cruz.transform.position=new Vector2(cruz_x,cruz_y);
        
        // Clip 0 plays for a right answer and clip 1 for a wrong one.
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
        // Because armar increments preguntasHechas, it reads 3 once the last question has been
        // answered, and evaluation starts.
        if(preguntasHechas<3){
            armar();
        }else{
            activo=false;
            evaluar();
        }
        
        
    }
    
    private void evaluar(){
        // All three answers must be correct. A pass raises nivel to at least 2 and sets the level-2
        // stars to 1, so the menu unlocks the third level.
        if(tt==3){
            usuario.nivel=System.Math.Max(usuario.nivel,2);
            usuario.nivel2=1;
            print("gano");
            usuario.actualizar("nivel2","1",usuario.nivel.ToString());
        }  
        // The scene is reloaded on both pass and fail, so each new attempt draws new questions.
        SceneManager.LoadScene("s_preguntas2");//recargamos la escena
    }
    public void barajar(){
        // Five swaps of two randomly chosen answer objects; equal picks leave positions unchanged.
        // Every res object must be active, because GameObject.Find ignores inactive ones.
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
