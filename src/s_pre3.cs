/*
 * Shows the level 3 result screen from the shared Usuario record: pantallaBien when nivel3 is 1,
 * pantallaMal otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class s_pre3 : MonoBehaviour {

	//usuario
	public Usuario usuario;
	
	public int nivel;
	public int nivel3;
	
	public GameObject pantallaBien;
	public GameObject pantallaMal;
	
	// Use this for initialization
	void Start () {
		
		usuario = GameObject.Find ("usuario").GetComponent<Usuario>();
		
		nivel = usuario.nivel;
		nivel3 = usuario.nivel3;
		
		// Both screens start hidden, so exactly one ends up active.
		pantallaBien.SetActive (false);
		pantallaMal.SetActive (false);
		
		if (nivel3 == 1) {
			pantallaBien.SetActive(true);
		} else {
			pantallaMal.SetActive(true);
		}
	}
}
