using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// This is the choice game. Of 5 buttons, only the one named "boton1" is correct. One correct click
/// wins, and two wrong clicks lose.
/// </summary>
public class juego4 : MonoBehaviour
{
    public GameObject[] objetos;
    public Text mensaje;

    public Text PuntajeText;
    public Text tiempoText;
    public Usuario usuario;
    private float tiempo;
    private float incrementoTiempo;
    public int tiempoInt;
    public bool activo;
    public int etapa;
    public int tt;
    private float escala;
    public int vidas;
    public bool tiempoFuera;
    public GameObject barra;
    public AudioClip[] audios;
    private AudioSource aSonar;

    void Start(){
        aSonar = gameObject.GetComponent<AudioSource>();
        mensaje.text = string.Empty;
        tiempoFuera = false;
        usuario = GameObject.Find("usuario").GetComponent<Usuario>();
        // Unlike the other games, the timer runs from the first frame, with no 5-second delay.
        activo = true;
        etapa = 1;
        tt = 0;
        vidas = 2;

        tiempo = 40;
        // With 40 seconds this works out to (100/40)/100, or 0.025 per second. For example, 20
        // seconds left gives a scale of 0.5.
        incrementoTiempo = (100 /tiempo)/100;
        tiempoText.text = "40";
        escala = 1;

        for(int i = 0; i < 5; i++){
            GameObject botoncitoGO = objetos[i];
            Button boton = botoncitoGO.GetComponent<Button>();
            boton.onClick.AddListener(() => { clic(botoncitoGO);});
        }
        barajar();
    }

    void Update(){
        if(activo == true)
        {
            tiempo -= Time.deltaTime;
            tiempoInt = (int)tiempo;
            tiempoText.text = tiempoInt.ToString();
            escala = tiempoInt * incrementoTiempo;
            barra.transform.localScale = new Vector2(escala, 1);

            if (tiempoInt == 0)
            {
                tiempoFuera = true;
                activo = false;
                evaluar();
            }
        }
    }

    private void clic(GameObject boton){
        if(activo == true)
        {
            // Correctness depends only on the GameObject name, so renaming the button in the scene
            // changes which answer is right.
            if (boton.name == "boton1")
            {
                tt++;
                aSonar.clip = audios[0];
                aSonar.Play();
            }
            else{
                print("mal");
                aSonar.clip = audios[1];
                aSonar.Play();
                GameObject.Find("vida"+vidas).SetActive(false);
                vidas--;
                // Only wrong buttons are removed, which leaves fewer choices for the next try.
                Destroy(boton);
            }
            evaluar();
        }
    }

    private void evaluar(){
        if(vidas==0){
            activo = false;
            Invoke("perdio", 2);
        }
        if (tiempoFuera){
            mensaje.text = "Se terminó el tiempo";
            activo = false;
            Invoke("perdio", 2);
        }
        // A single correct click ends the round as won.
        if(tt==1){
            aSonar.clip = audios[2];
            aSonar.Play();
            activo = false;
            Invoke("gano",2);
        }
    }

    private void perdio()
    {
        SceneManager.LoadScene("f_Juego4");
    }

    private void gano()
    {
        SceneManager.LoadScene("s_Juego4");
    }

    //Barajeamos el orden en que aparecen los botones para que el jugador no se acostumbre a una sola posición y ubicación cambien

    public void barajar(){
        //n son las veces que se va a moverpara que los chicos peque noo vayan copiando y nobambien pasado el orden de los spites para que no aprendan que todos los fantas son siempre en una posicion
        for(int i = 0; i < 10; i++){
            // Random.Range with ints excludes the upper bound, so 6 gives boton1 to boton5.
            int n1 = Random.Range(1, 6);
            int n2 = Random.Range(1, 6);
            GameObject ima1 = GameObject.Find("boton"+n1);
            GameObject ima2 = GameObject.Find("boton"+n2);
            Vector3 p1 = ima1.transform.position;
            Vector3 p2 = ima2.transform.position;
            //intercambiamos la posicion del objeto 1 con la del objeto 2
            ima1.transform.position = p2;
            ima2.transform.position = p1;
        }
    }
}
