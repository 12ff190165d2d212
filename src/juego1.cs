/*
 * Runs a timed word-clicking round. Start deals a random permutation of 1 to 59 over the buttons
 * named palabra1 to palabra59, giving 15 of them the palabras1 words, where each click scores, and
 * 44 the palabras2 words, where each click costs a life. The flag activo gates both the countdown
 * in Update and clic, and it stays false until activacion runs five seconds after Start. clic
 * updates tt and vidas and then calls evaluar, which clears activo and schedules a scene load one
 * second later on zero lives, on time out or at 15 points.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using UnityEngine.SceneManagement;

public class juego1 : MonoBehaviour
{
    //atrapar palbras para salud fisica y mental
    public string[] palabras1;
    public string[] palabras2;
    public Usuario usuario;
    private float tiempo;
    private float incrementoTiempo;
    public int tiempoInt;
    public Text tiempoText;
    public Text mensajeText;
    public Text puntosText;
    public bool activo;
    public int etapa;
    public int tt;
    public GameObject barra;
    public GameObject barraEstrellas;
    public AudioClip[] audios;
    private AudioSource aSonar;
    private System.Timers.Timer timer;
    private float escala;
    public int vidas;
    public bool tiempoFuera;

    void Start()
    {
        mensajeText.text = "Difamón controla a la gente con una máquina llena de palabras confusas, unas positivas y otras negativas. Elimina a Difamón haciendo clic solo sobre todas las palabras negativas, para que desaparezcan y dejen de causar daño.";
        puntosText.text = "0/15";
        tiempoFuera = false;
        usuario = GameObject.Find("usuario").GetComponent<Usuario>();
        activo = false;
        etapa = 1;
        tt = 0;
        vidas = 3;
        tiempo = 45;
        // Because tiempo is a float, 100/45 is about 2.222, giving roughly 0.0222 per remaining
        // second; Update multiplies it by the whole seconds left, so the bar is about 1.0 wide at
        // 45 and about 0.49 at 22.
        incrementoTiempo = (100 /tiempo)/100;
        tiempoText.text = "45";
        escala = 1;
        int num;
        int cantidad = 59;
        //la lista será solo de 59 elementos para no tener saltos en la numeración
        List<int> c1 = new List<int>();
        aSonar = gameObject.GetComponent<AudioSource>();
        //asignar espacios en blanco a cada espacio en el indice
        c1 = new List<int>(new int[cantidad]);

        //generamos numeros aleatorios entre 1 a 59 y para evitar repeticiones se hace lo siguiente
        //"rellenar la lista con valores aleatorios sin repetir"
        //si el numero generado ya está en la lista se genera otro hasta encontrar uno que no esté
        for (int i = 0; i < cantidad; i++)
        {
            // Random.Range with int arguments excludes the upper bound, so values run from 1 to
            // 59. The list starts as 59 zeros, which never match, and redrawing on any repeat
            // leaves c1 as a permutation of 1 to 59.
            num = Random.Range(1, 60);//se genera el numero y se evalua si se repite
            while(c1.Contains(num))
            {
                num = Random.Range(1, 60);
            }
            c1[i] = num;
        }

        //clasificamos 15 negativas en la especie1 y 44 positivas en la especie 2

        palabras1 = new string[] {
            "Pereza",
            "Aburrimiento",
            "Enojo",
            "Tristeza",
            "Impaciencia",
            "Amargura",
            "Tensión",
            "Desmotivación",
            "Envidia",
            "Venganza",
            "Odio",
            "Ira",
            "Impotencia",
            "Guerra",
            "Pelea"
        };

        palabras2 = new string[]{
            "Aceptar",
            "Gracias",
            "Compasión",
            "Tolerancia",
            "Vamos",
            "Posible",
            "Amor",
            "Feliz",
            "Útil",
            "Oportunidad",
            "Desarrollo",
            "Esperanza",
            "Aprecio",
            "Cariño",
            "Nosotros",
            "Respeto",
            "Atención",
            "Solución",
            "Ternura",
            "Protección",
            "Aceptar",
            "Gracias",
            "Compasión",
            "Tolerancia",
            "Vamos",
            "Posible",
            "Amor",
            "Feliz",
            "Útil",
            "Oportunidad",
            "Desarrollo",
            "Esperanza",
            "Aprecio",
            "Cariño",
            "Nosotros",
            "Respeto",
            "Atención",
            "Solución",
            "Ternura",
            "Protección",
            "Feliz",
            "Útil",
            "Oportunidad",
            "Cariño"
        };

        for (int j = 1; j < 16; j++){
            Color color = new Color(Random.value, Random.value, Random.value, 1f);
            // C# shares one for-loop variable across all iterations, so copying j here gives each
            // listener its own value instead of the final one.
            int indice = j;
            // GameObject.Find only returns active objects, so every palabra button must be active
            // when Start runs.
            Text palabra = GameObject.Find("palabra"+c1[j-1]).GetComponentInChildren<Text>();
            Button boton = GameObject.Find("palabra"+c1[j-1]).GetComponent<Button>();
            GameObject botoncitoGO = GameObject.Find("palabra"+c1[j-1]);

            palabra.text = palabras1[j-1];
            palabra.color = color;
            boton.onClick.AddListener(() => { clic("bien",indice,botoncitoGO);});
        }
        
        //para 44 positivas
        for (int j = 16; j < 60; j++){
            Color color = new Color(Random.value, Random.value, Random.value, 1f);
            int indice = j;
            Text palabra = GameObject.Find("palabra"+c1[j-1]).GetComponentInChildren<Text>();
            Button boton = GameObject.Find("palabra"+c1[j-1]).GetComponent<Button>();
            GameObject botoncitoGO = GameObject.Find("palabra"+c1[j-1]);
            // j runs from 16 to 59, so j-16 covers indices 0 to 43, all 44 entries of palabras2;
            // the repeated words there are only labels.
            palabra.text = palabras2[j-16];
            palabra.color = color;
            boton.onClick.AddListener(() => { clic("mal",indice,botoncitoGO);});
        }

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

            // The cast truncates, so this triggers once tiempo falls below 1, about 44 seconds
            // after activation.
            if (tiempoInt == 0)
            {
                tiempoFuera = true;
                activo = false;
                evaluar();
            }
        }
    }

    private void clic(string especie, int indice, GameObject boton)
    {
        if (activo == true)
        {
            // Destroy takes effect at the end of the frame, so the button's name can still be read
            // on the next line.
            Destroy(boton);
            print(especie + ": " + indice + " | " + boton.name);
            if (especie == "bien")
            {
                aSonar.clip = audios[0];
                aSonar.Play();
                tt++;
            }
            if (especie == "mal")
            {
                aSonar.clip = audios[1];
                aSonar.Play();
                // With three lives the icons hide in the order vida3, vida2, vida1, because the
                // name is built before vidas drops.
                GameObject.Find("vida" + vidas).SetActive(false);
                vidas--;
            }
            evaluar();
        }
        puntosText.text = tt + "/15";
    }

    private void evaluar()
    {
        // The three checks are independent. Each one clears activo, so no further clicks count and
        // the timer stops while the delayed scene load waits.
        if(vidas==0){
            activo = false;
            Invoke("perdio", 1);
        }
        if (tiempoFuera){
            activo = false;
            Invoke("perdio", 1);
            mensajeText.text = "Se terminó el tiempo";
        }
        if (tt == 15)
        {
            activo = false;
            Invoke("gano", 1);
        }
    }

    private void perdio()
    {
        SceneManager.LoadScene("f_Juego1");
    }

    private void gano()
    {
        SceneManager.LoadScene("s_Juego1");
    }
}
