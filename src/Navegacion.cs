/*
 * Drives the start menu's four panels: each mostrar method activates its own panel and deactivates
 * the other three. mostrarInicio also hides both continue buttons, blanks the three message texts
 * and clears the three input fields. Start shows the start panel and looks up the shared Usuario
 * object by name, and continuar then reads that object's nivel to choose the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Navegacion : MonoBehaviour
{
    // Variables
    //paneles 
    public GameObject p_inicio;
    public GameObject p_continuar;
    public GameObject p_borrar;
    public GameObject p_crear;

    public GameObject btn_continuar1;
    public GameObject btn_continuar2;

    public Text mensajeContinuar;
    public Text mensajeBorrar;
    public Text mensajeCrear;
    public InputField usuarioNuevo;
    public InputField usuarioContinuar;
    public InputField claveBorrar;

    public Usuario usuario;



    void Start()
    {
        mostrarInicio();
        // A GameObject named usuario must be in the scene; otherwise Find returns null and
        // GetComponent throws.
        usuario = GameObject.Find("usuario").GetComponent<Usuario>();
        btn_continuar1.SetActive(false);
        btn_continuar2.SetActive(false);
        mensajeContinuar.text =  string.Empty;
        mensajeCrear.text =  string.Empty;
        mensajeBorrar.text =  string.Empty;
        
    }

    //METODOS 
    public void mostrarInicio(){
        p_inicio.SetActive(true);
        p_continuar.SetActive(false);
        p_borrar.SetActive(false);
        p_crear.SetActive(false);
        btn_continuar1.SetActive(false);
        btn_continuar2.SetActive(false);
        mensajeContinuar.text =  string.Empty;
        mensajeCrear.text =  string.Empty;
        mensajeBorrar.text =  string.Empty;

        //limpiar campos de ingreso
        usuarioNuevo.text=string.Empty;
        usuarioContinuar.text=string.Empty;
        claveBorrar.text=string.Empty;
    }
    /// <summary>
    /// Unlike mostrarInicio, this and the other panel switches leave messages, buttons and input
    /// fields as they are.
    /// </summary>
    public void mostrarContinuar(){
        p_inicio.SetActive(false);
        p_continuar.SetActive(true);
        p_borrar.SetActive(false);
        p_crear.SetActive(false);
    }
    public void mostrarBorrar(){
        p_inicio.SetActive(false);
        p_continuar.SetActive(false);
        p_borrar.SetActive(true);
        p_crear.SetActive(false);
    }

    public void mostrarCrear(){
        p_inicio.SetActive(false);
        p_continuar.SetActive(false);
        p_borrar.SetActive(false);
        p_crear.SetActive(true);
    }

    public void continuar(){
        //boton de continuar el juego
        if(usuario.nivel==0){
            SceneManager.LoadScene(1);
        }else{
            SceneManager.LoadScene(2);
        }
    }

    public void salir(){
        Application.Quit();
    }
}
