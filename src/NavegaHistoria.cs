/*
 * Steps through the story panels one at a time, showing the current panel and hiding the one just
 * left, and offers buttons that load the game scene, load the menu scene or quit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NavegaHistoria : MonoBehaviour
{
    //mostrar paneles
    private  int i;
    public GameObject[] pantallas;
    // Start is called before the first frame update
    void Start()
    {
        i=0;
        // Only the first panel is switched on here; the others keep whatever state they have in
        // the scene.
        pantallas[i].SetActive(true);
    }

    public void siguiente(){
        i++;
        pantallas[i].SetActive(true);
        pantallas[i-1].SetActive(false);
    }
    public void anterior(){
        i--;
        pantallas[i].SetActive(true);
        pantallas[i+1].SetActive(false);
    }   

    public void jugar(){
        SceneManager.LoadScene(2);
    }
    public void inicio(){
        SceneManager.LoadScene(0);//escenario menu
    }
    public void salir(){
        Application.Quit();
    }
}
