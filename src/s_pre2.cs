/*
 * Shows the level 2 result screen from the shared Usuario record: pantallaBien when nivel2 is 1,
 * pantallaMal otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class s_pre2 : MonoBehaviour {

	//usuario
	public Usuario usuario;
	
	public int nivel;
	public int nivel2;
	
	public GameObject pantallaBien;
	public GameObject pantallaMal;
	
	// Use this for initialization
	void Start () {
		
		usuario = GameObject.Find ("usuario").GetComponent<Usuario>();
		
		nivel = usuario.nivel;
		nivel2 = usuario.nivel2;
		
		// Both screens start hidden, so exactly one ends up active.
		pantallaBien.SetActive (false);
		pantallaMal.SetActive (false);
		
		if (nivel2 == 1) {
			pantallaBien.SetActive(true);
		} else {
			pantallaMal.SetActive(true);
		}
	}
}
