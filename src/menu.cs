/*
 * Builds the level-select screen from the Usuario object. Start copies its name, points, reached
 * level and five per-level star counts into fields. It then hides every game's button and first
 * star, and reveals the button and earned stars of each game up to nivel. The juego methods and
 * iniciar load scenes by name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
 
[System.Serializable]
public class menu : MonoBehaviour
{
    //VARIABLES
    public Usuario usuario;

    //juegos del menu
    public GameObject[] juegos;
    //ejecucción prarametros de usuario
    public string nombre;
    public int puntos;
    public int nivel;
    public int nivel1;
    public int nivel2;
    public int nivel3;
    public int nivel4;
    public int nivel5;

    private int[] estrellas;
    void Awake(){

    }

    void Start()
    {
        //recibo parametros de usuario
        usuario = GameObject.Find("usuario").GetComponent<Usuario>();

        nombre = usuario.nombre;
        puntos = usuario.puntos;
        nivel = usuario.nivel;
        nivel1 = usuario.nivel1;
        nivel2 = usuario.nivel2;
        nivel3 = usuario.nivel3;
        nivel4 = usuario.nivel4;
        nivel5 = usuario.nivel5;
        // Star counts for each game, in the same order as the entries of juegos, which therefore
        // needs at least five elements.
        estrellas = new int[5]{nivel1,nivel2,nivel3,nivel4,nivel5};
        for (int i=0; i < 5; i++){
            //ocultar todos los botoness de juegos
            juegos[i].transform.Find("boton").gameObject.SetActive(false);
            //ocultar todas las estrellas
            juegos[i].transform.Find("estrella1").gameObject.SetActive(false);
        }
        // Games 0 to nivel are unlocked, so nivel 2 enables games 0, 1 and 2; at nivel 5 the loop
        // reaches index 5, which the check skips because there are only five games.
        for (int i=0;i <= nivel; i++){
            if (i != 5){
                //habilita los juegosa los que puede acceder
                juegos[i].transform.Find("boton").gameObject.SetActive(true);

                //habilita las estrellas ha conseguido
                for(int n=1; n <= estrellas[i]; n++){
                    // Star children are named estrella1, estrella2 and so on, so a count of 2
                    // enables estrella1 and estrella2, and a count of 0 enables none.
                    juegos[i].transform.Find("estrella"+n).gameObject.SetActive(true);
                }
            }
        }
    }



    //METODOS
    public void juego1()
    {
        SceneManager.LoadScene("introJuego1");
    }
    public void juego2()
    {
        SceneManager.LoadScene("introJuego2");
    }
    public void juego3()
    {
        SceneManager.LoadScene("introJuego3");
    }
    public void juego4()
    {
        SceneManager.LoadScene("introJuego4");
    }
    public void juego5()
    {
        SceneManager.LoadScene("introJuego5");
    }

    public void iniciar(){
        SceneManager.LoadScene("intro");
        
    }



    public void salir()
    {
        Application.Quit();
    }
}
