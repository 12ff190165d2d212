using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// This is the ordering game. Eight tiles are shuffled into eight slots, and the round is won only
/// when all eight are in order, tile numeroN sitting in slot N.
/// </summary>
public class Inventario : MonoBehaviour, IHasChanged
{
    [SerializeField] Transform slots;

    [SerializeField] Text inventarioTexto;//texto registrar todo para el final
    public string[,] numeros;
    public Text[] numerosText;

    public GameObject botonGO;//esconder el boto de listo para esconderlo luego de presionar


    private List<GameObject> elementos;
    public Usuario usuario;
    private float tiempo;
    private float incrementoTiempo;
    public int tiempoInt;
    public Text tiempoText;
    public bool activo;
    public int etapa;
    public int tt;
    public GameObject barra;
    public bool tiempoFuera;
    private float escala;
    public AudioClip[] audios;
    private AudioSource aSonar;

    // Start is called before the first frame update
    void Start()
    {
        aSonar = gameObject.GetComponent<AudioSource>();
        tiempoFuera = false;
        usuario = GameObject.Find("usuario").GetComponent<Usuario>();
        activo = false;
        etapa = 1;
        tt = 0;
        tiempo = 30;
        // With 30 seconds this works out to (100/30)/100, about 0.0333 per second. For example, 15
        // seconds left gives a scale of 0.5.
        incrementoTiempo = (100 /tiempo)/100;
        tiempoText.text = "30";
        print(incrementoTiempo);
        escala = 1;

        inventarioTexto.text = "Con sus robos y engaños Coima a acumulado mucho dinero ajeno. Elimina a Coima ordenando las cifras de menor a mayor para poder entregar el dinero a  sus dueños.";
        botonGO.SetActive(false);
        //numeros es la matriz donde se almaceran los numeros que apareceran en el cuadradito
        numeros = new string[,] {
            {"54,69","57,89","4.896","45.000","896.777","999.475","2.458.555","4.200.527"},
            {"53,69","53,89","2.026","2.206","896.577","896.775","2.400.557","2.400.755"},
            {"22,48","22,84","2.123","2.213","503.872","504.872","1.200.343","1.200.434"},
            {"32,38","32,83","32,93","25.213","25.231","824.455","824.544","824.554"},
            {"24,34","24,43","6.845","6.854","6.865","78.455","87.455","87.545"},
            {"8,345","8,435","8,543","8.154","8.354","8.455.455","8.455.544","8.545.454"},
            {"54,96","56,69","4.540","45.540","896.540","999.871","2.871.533","5.871.568"}
        };

        // Picks one of the 7 rows. The upper bound of 7 is exclusive and has to match the number
        // of rows.
        int numero1 = Random.Range(0, 7);
        int num;
        int cantidad = 8;
        List<int> c1 = new List<int>();

        //inicializamos la lista con tantas posiciones como cuadritos se tengan
        c1 = new List<int>(new int[cantidad]);
        // This fills c1 with a permutation of 1..8. The list starts out as zeros, and since zero
        // is never drawn, the zeros do not block any draw.
        for (int i = 0; i < cantidad; i++)
        {
            //la iesima letra (en el contexto de este juego sus números asociados) de el cuadradito toma el valor del numero aleatorio generado
            numerosText[i].text = numeros[numero1, i];

            //creamos un numero al azar del 1 al 8
            num = Random.Range(1, 9);
            //mientras el numero este en la lista recorreremos
            while (c1.Contains(num))
            {
                // calculamos el numero a partir del 1 hasta el 8
                num = Random.Range(1, 9);
            }
            //cuando llegamos a un numero que no se repite lo asignamos
            c1[i] = num;
        }

        for (int i = 1; i < 9; i++)
        {
            // Slot i receives tile numero c1[i-1], which shuffles the layout. Every numeroN and
            // slotN object must exist in the scene.
            GameObject.Find("numero" + c1[i - 1]).transform.SetParent(GameObject.Find("slot" + i).transform);
        }

        // The timer and dragging start only after 5 seconds, which gives the player time to read
        // the intro text.
        Invoke("activacion", 5);
    }

    private void activacion()
    {
        activo = true;
    }


    void Update()
    {
        if (activo == true)
        {
            tiempo -= Time.deltaTime;
            tiempoInt = (int)tiempo;
            tiempoText.text = tiempoInt.ToString();
            escala = tiempoInt * incrementoTiempo;
            barra.transform.localScale = new Vector2(escala, 1);

            // Because of the int truncation, this fires while 0.x seconds are still left. After it
            // fires, activo is false, so it fires only once.
            if (tiempoInt == 0)
            {
                tiempoFuera = true;
                activo = false;
                evaluar();
            }
        }
    }


    /// <summary>
    /// Called whenever the slots change. It rebuilds the list of tiles in slot order, and the ready
    /// button appears only when all 8 slots are filled.
    /// </summary>
    public void haCambiado()
    {
        elementos = new List<GameObject>();
        foreach (Transform slot in slots)
        {
            GameObject objeto = slot.GetComponent<Slot>().item;
            if (objeto)
            {
                elementos.Add(objeto);
            }
        }
        if (elementos.Count == 8)
        {
            botonGO.SetActive(true);
            inventarioTexto.text = string.Empty; // para borrar el texto
        }
    }
    public void verificar()
    {
        if (activo == true)
        {
            // This assumes elementos holds 8 entries. That holds only because the button is shown
            // only after haCambiado counted 8.
            for (int i = 0; i < 8; i++)
            {
                if (elementos[i].name == "numero" + (i + 1))//numeroi ma numerito 1 hasta 8
                {
                    tt++;
                    elementos[i].GetComponent<DragObejto>().visto.SetActive(true);
                    //activamos la imagen de visto del drag objejto, detectamos que el numero esta en la posicion correcta y ponemos el visto
                    //que esta dentro del objeto arrastra con pivot en el orgien
                }
                else
                {
                    elementos[i].GetComponent<DragObejto>().cruz.SetActive(true);
                    //en caso no este activamos la imagen de la cruz y seguimos un orden con for
                }
            }
            print(tt);
            botonGO.SetActive(false);//desactivamos el boton de completar
            activo = false;
            evaluar();
        }
    }

    private void evaluar()
    {
        // Only a full 8 out of 8 wins. A single misplaced tile loses.
        if (tt == 8)
        {
            print("gano");
            Invoke("gano", 3);
            aSonar.clip = audios[0];
            aSonar.Play();
        }
        else
        {
            print("perdio");
            Invoke("perdio", 3);
            aSonar.clip = audios[1];
            aSonar.Play();
        }
        if (tiempoFuera)
        {
            inventarioTexto.text = "Se terminó el tiempo.";
        }
    }

    private void perdio()
    {
        SceneManager.LoadScene("f_Juego2");
    }

    private void gano()
    {
        SceneManager.LoadScene("s_Juego2");
    }
}
