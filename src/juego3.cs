using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

/// <summary>
/// This is the matching game. A sample sprite is shown, and the player must click the one matching
/// button out of 21. Ten correct clicks win.
/// </summary>
public class juego3 : MonoBehaviour
{
    //comparar imagenes, se muestra la imagen del objeto a buscar y hay que hacer clic en el igual
    public GameObject[] objetos;
    public Image objetoImagenes;//imagen asignada a el botón para determineado color u objetivo en inspector se hace set de la imagen que se da por condicion
    //se fabrican al hacer click en el boto en inspector y arrastrar ya los objetos uno por uno
    public Sprite[] imagenes;//buscar imagenes en el distribuidor de unity dentro de las imagenes que se tienen o si se quiere trae colores cada uno como diferentes objetos buscados
    public GameObject aBuscar;//objeto que se debe buscar
    public GameObject muestra;//la muestra contiene la imagen del objeto a buscar

    private List<int> listNumbers;//Una lista que almacena números generados aleatoriamente
    private int nn;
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
    void Start()
    {
        //textos opcionales
        mensaje.text = "Predador estaba pescando tiburones en Galápagos. Haz clic solo sobre los tiburones iguales a los de la imagen para esconderlos de Predador y así eliminarlo.";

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

        nn=0;//Propiedad para repartir los objetos aleatorios para buscarlos de 1 hasta 21
        //si tt vale 10 gano el juego

        for(int i = 0; i < 21; i++){
            // A copy is made per iteration so that each lambda captures its own button rather than
            // the loop variable.
            GameObject botoncitoGO = objetos[i];

            // objetos[i] and imagenes[i] must line up with each other. armar depends on that same
            // index to pair the sample with its button.
            objetos[i].GetComponent<Image>().sprite = imagenes[i];
            Button boton = botoncitoGO.GetComponent<Button>();
            boton.onClick.AddListener(() => { clic(botoncitoGO);});
        }

        //Ahora podemos ya generar numeros no repetidos entre 1 y 21
        int num;
        int cantidad = 21;
        listNumbers = new List<int>(new int[cantidad]);
        // This builds a permutation of 1..21 that decides the order of targets. Only the first 10
        // are ever used, because the game ends at tt 10.
        for(int i =0; i <cantidad; i ++){
            num =  Random.Range(1, 22);
            while(listNumbers.Contains(num))
                num = Random.Range(1, 22);
            listNumbers[i] = num;
        }
        //barajeamos y armamos el primer objeto a buscar
        barajar();
        armar();
        Invoke("activacion",5); //lo evento de activacion activa los botones
    }

    private void activacion(){
        activo = true;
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

    /// <summary>
    /// armar advances to the next target. Example: if listNumbers[0] is 7, the target is objetos[6]
    /// and the sample shows imagenes[6].
    /// </summary>
    private void armar(){
        //aBuscar se colo ca aBuscar[] -> cada k se le asigna un objeto lo va a buscar
        aBuscar = objetos[listNumbers[nn]-1]; //-1 porque listNumbers va de 1 a 21
        muestra.GetComponent<Image>().sprite = imagenes[listNumbers[nn]-1];
        nn++;
        print(nn);
    }

    private void clic(GameObject objeto){
        if(activo == true)
        {
            if (objeto == aBuscar){
                tt++;
                print("bien");
                // The next target is chosen before the current button is destroyed. The destroyed
                // one cannot come up again, because the permutation has no repeats.
                armar();
                Destroy(objeto);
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
            print(objeto.name);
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
        if(tt==10){
            aSonar.clip = audios[2];
            aSonar.Play();
            activo = false;
            Invoke("gano",2);
        }
    }

    private void perdio()
    {
        SceneManager.LoadScene("f_Juego3");
    }

    private void gano()
    {
        SceneManager.LoadScene("s_Juego3");
    }


    //Barajeamos el orden en que aparecen los spites de los objetos que tenemos para que el jugador no se acostumbre a una sola posición y ubicación cambien

    public void barajar(){
        //n son las veces que se va a moverpara que los chicos peque noo vayan copiando y nobambien pasado el orden de los spites para que no aprendan que todos los fantas son siempre en una posicion
        for(int i = 0; i < 30; i++){
            // Picking the same index twice swaps a button with itself. This needs objects named
            // pez1 to pez21 in the scene.
            int n1 = Random.Range(1, 22);
            int n2 = Random.Range(1, 22);
            GameObject ima1 = GameObject.Find("pez"+n1);
            GameObject ima2 = GameObject.Find("pez"+n2);
            Vector3 p1 = ima1.transform.position;
            Vector3 p2 = ima2.transform.position;
            //intercambiamos la posicion del objeto 1 con la del objeto 2
            ima1.transform.position = p2;
            ima2.transform.position = p1;
        }
    }
}
