/*
 * Holds the current player's record in one persistent object and writes level progress to a SQLite
 * file. Awake keeps the first instance across scene loads and destroys any later copy. armar fills
 * the fields in memory. actualizar saves one level column plus the level value for the row
 * matching id. Start must run before actualizar, because Start builds the connection string.
 */
using UnityEngine;


//DB
using System.Data;
using Mono.Data.Sqlite;

public partial class Usuario : MonoBehaviour {


	public static Usuario usuario;


	string conexion;//link de la bd 


	//usuario >trata trae el usuario
	
	public int id;
	public string nombre;
	public int puntos;
	
	public int nivel;
	public int nivel1;
	public int nivel2;
	public int nivel3;
	public int nivel4;
	public int nivel5;
	
	
	// Use this for initialization
	void Awake () {
		
		if (usuario == null) {
			usuario=this;
			DontDestroyOnLoad ( this.gameObject);
		}else if(usuario != this){
			Destroy ( this.gameObject);
		}
		
	}

	void Start(){
		
		//link de la bd
		conexion= "URI=file:" + Application.persistentDataPath + "/DB_usuarios.db"; 

	}



	public void armar(int id_p, string nombre_p, int puntos_p, int nivel_p, 

	                  int nivel1_p, int nivel2_p, int nivel3_p, int nivel4_p, int nivel5_p){


		id = id_p;
		nombre = nombre_p;
		puntos = puntos_p;

		
		nivel = nivel_p;
		nivel1 = nivel1_p;
		nivel2 = nivel2_p;
		nivel3 = nivel3_p;
		nivel4 = nivel4_p;
		nivel5 = nivel5_p;

	}

	public void actualizar(string nivel,string estrellas,string NivelActivo){

		
		IDbConnection dbConnection = new SqliteConnection(conexion);
		dbConnection.Open();
		
		IDbCommand dbCommand = dbConnection.CreateCommand();
		// A column name cannot be a parameter, so it is wrapped in double quotes with any inner
		// quote doubled. For example, nivel "nivel3" gives SET "nivel3" = @estrellas.
		string sqlQuery = "UPDATE usuarios SET \""+(nivel ?? "").Replace("\"", "\"\"")+"\" = @estrellas , nivel = @nivelActivo WHERE id = @id";
		
		dbCommand.CommandText = sqlQuery;

		IDbDataParameter pEstrellas = dbCommand.CreateParameter();
		pEstrellas.ParameterName = "@estrellas";
		pEstrellas.Value = estrellas ?? "";
		dbCommand.Parameters.Add(pEstrellas);

		IDbDataParameter pNivelActivo = dbCommand.CreateParameter();
		pNivelActivo.ParameterName = "@nivelActivo";
		pNivelActivo.Value = NivelActivo ?? "";
		dbCommand.Parameters.Add(pNivelActivo);

		IDbDataParameter pId = dbCommand.CreateParameter();
		pId.ParameterName = "@id";
		// The id is bound as text; an id with no matching row updates nothing.
		pId.Value = id.ToString();
		dbCommand.Parameters.Add(pId);

		dbCommand.ExecuteNonQuery();
		dbCommand.Dispose();
		dbCommand = null;
		dbConnection.Close();
		dbConnection = null;
		print ("guardando datos");
		
	}


}
