using UnityEngine;

	/// <summary>
	/// Holds the active player's profile across scenes; filled from the usuarios table by Usuarios
	/// through armar.
	/// </summary>
	public class Usuario : MonoBehaviour 
	{
		public int id;
		public string nombre;
		public int puntos;
		public int nivel;
		public int nivel1;
		public int nivel2;
		public int nivel3;
		public int nivel4;
		public int nivel5;
		void Awake()
		{
			// Keeps this object alive on scene loads so the loaded profile reaches later scenes.
			DontDestroyOnLoad (this.gameObject);
		}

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

		/// <summary>
		/// Arguments follow the table's column order: id, nombre, puntos, nivel, nivel1 to nivel5.
		/// </summary>
		public void armar(int newId, string newNombre, int newPuntos, int newNivel, int newNivel1, int newNivel2, int newNivel3, int newNivel4, int newNivel5)
		{
			id = newId;
			nombre = newNombre;
			puntos = newPuntos;
			nivel = newNivel;
			nivel1 = newNivel1;
			nivel2 = newNivel2;
			nivel3 = newNivel3;
			nivel4 = newNivel4;
			nivel5 = newNivel5;
		}
	}
