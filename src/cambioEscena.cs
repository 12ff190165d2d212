/*
 * Gives a set of parameterless public methods, each of which loads one scene by name through
 * SceneManager.LoadScene, so any of them can serve as the target of a UI event; in the default
 * single mode the new scene replaces the current one, and this object is unloaded with it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Mono.Data.Sqlite;
using UnityEngine.UI;

public class cambioEscena : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void juego1()
    {
        // The string must match the name of a scene included in the build settings, or loading
        // fails at run time.
        SceneManager.LoadScene("juego1");
    }

    public void juego2()
    {
        SceneManager.LoadScene("juego2");
    }

    public void juego3()
    {
        SceneManager.LoadScene("juego3");
    }

    public void juego4()
    {
        SceneManager.LoadScene("juego4");
    }

    public void juego5()
    {
        SceneManager.LoadScene("juego5");
    }

    public void menu()
    {
        SceneManager.LoadScene("menu");
    }

    public void final()
    {
        SceneManager.LoadScene("final");
    }

    public void inicio()
    {
        // The method name and the scene name differ here: inicio opens the scene called intro.
        SceneManager.LoadScene("intro");
    }

    public void s_juego1()
    {
        SceneManager.LoadScene("s_juego1");
    }

    public void s_juego2()
    {
        SceneManager.LoadScene("s_juego2");
    }

    public void s_juego3()
    {
        SceneManager.LoadScene("s_juego3");
    }

    public void s_juego4()
    {
        SceneManager.LoadScene("s_juego4");
    }
    public void s_juego5()
    {
        SceneManager.LoadScene("s_juego5");
    }

    public void preguntas1()
    {
        SceneManager.LoadScene("preguntas1");
    }
    public void preguntas2()
    {
        SceneManager.LoadScene("preguntas2");
    }
    public void preguntas3()
    {
        SceneManager.LoadScene("preguntas3");
    }
    public void preguntas4()
    {
        SceneManager.LoadScene("preguntas4");
    }
    public void preguntas5()
    {
        SceneManager.LoadScene("preguntas5");
    }
}
