using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// This is the memory game. The player studies 10 sample images for 8 seconds, the panels then
/// switch, and the player must click those 10 among 27 shuffled objects.
/// </summary>
public class juego5 : MonoBehaviour
{
    //memorizar imagenes y luego encontrarlas haciendo clic sobre ellas
    public GameObject[] objetos;
    public Image objetoImagenes;//imagen asignada a el botón para determineado color u objetivo en inspector se hace set de la imagen que se da por condicion
    //se fabrican al hacer click en el boto en inspector y arrastrar ya los objetos uno por uno
    public Sprite[] imagenes;//buscar imagenes en el distribuidor de unity dentro de las imagenes que se tienen o si se quiere trae colores cada uno como diferentes objetos buscados
    public GameObject[] aBuscar;
    public GameObject[] muestra;

    private List<int> listNumbers;//Una lista que almacena números generados aleatoriamente

    public Text mensaje;
    public Text PuntajeText;//puntaje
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



    //Lo máximo que llegaremos con la memoria el jugador es 10
    public GameObject panel1;
    public GameObject panel2;
    public float tiempoMuestra;
    private int tiempoMuestraInt;
    private bool descontarTiempo;
    public Text tiempoMuestraText;
    // Start is called before the first frame update
    void Start()
    {
        // This is the countdown shown while memorising, set to 9 so that it reaches 0 around when
        // activar runs at 8 seconds.
        tiempoMuestra = 9;
        descontarTiempo = true;
        panel1.SetActive(false);
        panel2.SetActive(true);
        aBuscar = new GameObject[10];//creamos un arreglo de 10 para los objetos que se deben encontrar
        mensaje.text = "Corruptor cree que puede ganar porque tiene buena memoria. Elimina a Corruptor ayudando a Hatun Warmi a desarrollar su memoria. Encuentra los diez objetos haciendo clic sobre ellos.";
        PuntajeText.text = "0 / 10";
        aSonar = gameObject.GetComponent<AudioSource>();
        tiempoFuera = false;
        usuario = GameObject.Find("usuario").GetComponent<Usuario>();
        activo = false;
        etapa = 1;
        tt = 0;
        vidas = 3;
        tiempo = 30;
        incrementoTiempo = (100 /tiempo)/100;
        tiempoText.text = "30";
        escala = 1;

        // cuando yo de clic en un boton de dentro de los objetos -> lo elimino
        //asignar en cada botoncito un lisstener dentro del Start
        int num;
        int cantidad = 21;
        listNumbers = new List<int>(new int[cantidad]);
        for(int i =0; i <cantidad; i ++){//numeros no repetidos de 1 a 21
            num =  Random.Range(1, 22);
            while(listNumbers.Contains(num))
                num = Random.Range(1, 22);
            listNumbers[i] = num;
        }
        // The loop runs to 27, so objetos and imagenes must each hold at least 27 entries.
        for(int i = 0; i < 27; i++){
            GameObject botoncitoGO = objetos[i];
            objetos[i].GetComponent<Image>().sprite = imagenes[i];
            Button boton = botoncitoGO.GetComponent<Button>();
            boton.onClick.AddListener(() => { clic(botoncitoGO);});
        }
        armar();
    }

    // Update is called once per frame
    void Update()
    {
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
        if (descontarTiempo){
            tiempoMuestra -= Time.deltaTime;
            tiempoMuestraInt = (int)tiempoMuestra;
            tiempoMuestraText.text = tiempoMuestraInt.ToString();
            if (tiempoMuestra<0){
                descontarTiempo = false;
            }
        }
    }
    //FUNCIONES DINÁMICAS SE VAN EJECUTÁNDO POR CONDICIONES
    private void armar(){
        //aBuscar se colo ca aBuscar[] -> cada k se le asigna un objeto lo va a buscar
         for(int i=0; i<10; i++){
          // Unlike juego3, there is no -1 here, so the indices used are 1..21 and objetos[0] is
          // never a target.
          aBuscar[i] = objetos[listNumbers[i]];
          muestra[i].GetComponent<Image>().sprite = imagenes[listNumbers[i]];
        }
        // activar runs after 8 seconds. It hides the samples, starts the timer and shuffles.
        Invoke("activar",8);
    }

    private void clic(GameObject objeto){
        if(activo == true)
        {
            // This checks whether the clicked object is any of the 10 targets. Each clicked object
            // is destroyed, so it cannot score twice.
            bool encontrado = false;
            for(int i =0; i< 10; i++){
                if (objeto == aBuscar[i]){
                    encontrado = true;
                }
            }
            if (encontrado == true){
                tt++;
                print("bien");
                aSonar.clip = audios[0];
                aSonar.Play();
                PuntajeText.text = tt + " / 10";
            }
            else{
                print("mal");
                aSonar.clip = audios[1];
                aSonar.Play();
                GameObject.Find("vida"+vidas).SetActive(false);
                vidas--;
            }
            //el segundo que se de click al objeto sera destruido
            Destroy(objeto);
            evaluar();
        }
    }
    //EVALUAMOS CONDICIONES PARA GANAR O PERDER Y CAMBIAR DE ESCENA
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
        if(tt==10){
            aSonar.clip = audios[2];
            aSonar.Play();
            activo = false;
            Invoke("gano",2);
        }
    }

    private void perdio()
    {
        SceneManager.LoadScene("f_Juego5");
    }

    private void gano()
    {
        SceneManager.LoadScene("s_Juego5");
    }

    //Barajeamos el orden en que aparecen los spites de los objetos que tenemos para que el jugador no se acostumbre a una sola posición y ubicación cambien

    public void barajar(){
        //n son las veces que se va a moverpara que los chicos peque noo vayan copiando y nobambien pasado el orden de los spites para que no aprendan que todos los fantas son siempre en una posicion
        for(int i = 0; i < 30; i++){
            // This covers ima1 to ima27. The shuffle runs only in activar, after the memorising
            // phase, so the positions the player learned change.
            int n1 = Random.Range(1, 28);
            int n2 = Random.Range(1, 28);
            GameObject ima1 = GameObject.Find("ima"+n1);
            GameObject ima2 = GameObject.Find("ima"+n2);
            Vector3 p1 = ima1.transform.position;
            Vector3 p2 = ima2.transform.position;
            //intercambiamos la posicion del objeto 1 con la del objeto 2
            ima1.transform.position = p2;
            ima2.transform.position = p1;
        }
    }

    private void activar(){
        panel1.SetActive(true);
        panel2.SetActive(false);
        activo = true;
        barajar();
    }
}
