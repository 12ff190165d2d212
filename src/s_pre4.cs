/*
 * Shows the level 4 result screen from the shared Usuario record: pantallaBien when nivel4 is 1,
 * pantallaMal otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class s_pre4 : MonoBehaviour {

	//usuario
	public Usuario usuario;
	
	public int nivel;
	public int nivel4;
	
	public GameObject pantallaBien;
	public GameObject pantallaMal;
	
	// Use this for initialization
	void Start () {
		
		usuario = GameObject.Find ("usuario").GetComponent<Usuario>();
		
		nivel = usuario.nivel;
		nivel4 = usuario.nivel4;
		
		// Both screens start hidden, so exactly one ends up active.
		pantallaBien.SetActive (false);
		pantallaMal.SetActive (false);
		
		if (nivel4 == 1) {
			pantallaBien.SetActive(true);
		} else {
			pantallaMal.SetActive(true);
		}
	}
}
