/*
 * Clears the loaded user's id, name, points and every level field back to defaults.
 */
using UnityEngine;

	public partial class Usuario : MonoBehaviour 
	{
		public void reset()
		{
			id = 0;
			nombre = "";
			puntos = 0;
			nivel = 0;
			nivel1 = 0;
			nivel2 = 0;
			nivel3 = 0;
			nivel4 = 0;
			nivel5 = 0;
		}
	}
