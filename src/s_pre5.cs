/*
 * Shows the level 5 result screen from the shared Usuario record: pantallaBien when nivel5 is 1,
 * pantallaMal otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class s_pre5 : MonoBehaviour {

	//usuario
	public Usuario usuario;
	
	public int nivel;
	public int nivel5;
	
	public GameObject pantallaBien;
	public GameObject pantallaMal;
	
	// Use this for initialization
	void Start () {
		
		usuario = GameObject.Find ("usuario").GetComponent<Usuario>();
		
		nivel = usuario.nivel;
		nivel5 = usuario.nivel5;
		
		// Both screens start hidden, so exactly one ends up active.
		pantallaBien.SetActive (false);
		pantallaMal.SetActive (false);
		
		if (nivel5 == 1) {
			pantallaBien.SetActive(true);
		} else {
			pantallaMal.SetActive(true);
		}
	}
}
