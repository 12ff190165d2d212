/*
 * Shows the level 1 result screen from the shared Usuario record: pantallaBien when nivel1 is 1,
 * pantallaMal otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class s_pre1 : MonoBehaviour {

	//usuario
	public Usuario usuario;

	public int nivel;
	public int nivel1;

	public GameObject pantallaBien;
	public GameObject pantallaMal;
	
	// Use this for initialization
	void Start () {

		usuario = GameObject.Find ("usuario").GetComponent<Usuario>();

		nivel = usuario.nivel;
		nivel1 = usuario.nivel1;

		// Both screens start hidden, so exactly one ends up active.
		pantallaBien.SetActive (false);
		pantallaMal.SetActive (false);

		if (nivel1 == 1) {
			pantallaBien.SetActive(true);
		} else {
			pantallaMal.SetActive(true);
		}
	}
}
