using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine.EventSystems;

/** script que define el comportamiento del objeto 'usuarios'. Se encarga de
interactuar con los usuarios y la base de datos.
*/
public class Usuarios : MonoBehaviour {
    /// <summary> objeto 'usuario'. </summary>
	public Usuario usuario;
    /// <summary> cadena que referencia la base de datos. </summary>
    private string conexion;
    /// <summary> texto en la escena para buscar un usuario. </summary>
	public Text t_buscarUsuario;
    /// <summary> texto en la escena para borrar todos los usuarios. </summary>
	public Text t_borrarUsuarios;
    /// <summary> texto en la escena para crear un nuevo usuario. </summary>
	public Text t_crearUsuario;
    /// <summary>cadena que guarda la contraseña introducida por el usuario tanto
    /// en buscar usuario como en nuevo usuario.</summary>
    private string claveIntroducida;
    /// <summary> cadena que guarda la contraseña que atoriza acciones importantes
    /// sobre la base de datos. </summary>
    public string clave;
    /// <summary> texto en la escena que indica el estatus de la búsqueda del usuario
    /// atraves de la base de datos. </summary>
	public Text mensajeContinuar;
    /// <summary> texto en  la escena que indica el resultado al momento de querer
    /// borrar toda la base de datos. </summary>
	public Text mensajeBorrar;
    /// <summary> texto en la escena que indica el resultado al momento de crear un
    /// nuevo usuario. </summary>
	public Text mensajeCrear;
    /// <summary> identificador del usuario. </summary>
	public int id;
    /// <summary> nombre del usuario. </summary>
	public string nombre;
    /// <summary> puntos obtenidos del usuario. </summary>
	public int puntos;
    /// <summary> cantidad de niveles conseguidos por el usuario. </summary>
    public int nivel;
    /// <summary> cantidad de tiempo de resolución del primer captulo. </summary>
	public int nivel1;
    /// <summary> cantidad de tiempo de resolución del segundo captulo. </summary>
	public int nivel2;
    /// <summary> cantidad de tiempo de resolución del tercer captulo. </summary>
	public int nivel3;
    /// <summary> cantidad de tiempo de resolución del cuarto captulo. </summary>
	public int nivel4;
    /// <summary> cantidad de tiempo de resolución del quinto captulo. </summary>
	public int nivel5;
    /// <summary> botón que continúa al menú con un usuario previamente ingresado.
    /// </summary>
    public GameObject btn_continuar1;
    /// <summary> botón que continúa al menú con un usuario nuevo. </summary>
	public GameObject btn_continuar2;
	private void Start () {
        // The database file lives in the per-user persistent data folder, so records survive
        // between runs.
        conexion = "URI=file:" + Application.persistentDataPath + "/DB_usuarios.db";
        print(conexion);
        // Any value set in the Inspector is replaced here, so the password to wipe all records is
        // always this literal.
        clave = "CLAVE_ADMIN";
        // Requires an object named "usuario" with a Usuario component in the scene, or later calls
        // fail on a null reference.
        usuario = GameObject.Find("usuario").GetComponent<Usuario>();
		btn_continuar1.SetActive (false);
		btn_continuar2.SetActive (false);
   		IDbConnection dbConnection = new SqliteConnection(conexion);
   		dbConnection.Open();
    	IDbCommand dbcmd = dbConnection.CreateCommand();
    	// The UNIQUE constraint on nombre backs the duplicate check done in insertarUsuario; the
    	// defaults give a new player zero points and zero times.
    	string q_createTable = "CREATE TABLE IF NOT EXISTS usuarios (id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE, nombre TEXT NOT NULL UNIQUE, puntos INTEGER DEFAULT 0, nivel INTEGER DEFAULT 0, nivel1 INTEGER DEFAULT 0, nivel2 INTEGER DEFAULT 0, nivel3 INTEGER DEFAULT 0, nivel4 INTEGER DEFAULT 0, nivel5 INTEGER DEFAULT 0)";
    	dbcmd.CommandText = q_createTable;
    	// A statement that returns no rows runs fine through ExecuteReader too; the reader is
    	// closed unread.
    	dbcmd.ExecuteReader().Close();
    	dbcmd.Dispose();
        dbcmd = null;
        dbConnection.Close();
        dbConnection=null;
    }
	 /**
    Método que obtiene el usuario usando el objeto usuario
    */
    public void buscarUsuario()
    {
		// The row is only read after verificar confirms the name exists, so the fields are never
		// filled from an empty result.
		bool existeUsuario = verificar (t_buscarUsuario.text);
		Debug.Log (existeUsuario);
		if (existeUsuario) {
			IDbConnection dbConnection = new SqliteConnection(conexion);
	    	dbConnection.Open();
	    	IDbCommand dbcmd = dbConnection.CreateCommand();
	    	string q_buscarUsuario = "SELECT * FROM usuarios WHERE nombre = @nombre";
	    	dbcmd.CommandText = q_buscarUsuario;
	    	IDbDataParameter p_nombre = dbcmd.CreateParameter();
	    	p_nombre.ParameterName = "@nombre";
	    	// The name is bound as a parameter, so quotes typed by the player cannot change the
	    	// query.
	    	p_nombre.Value = t_buscarUsuario.text ?? "";
	    	dbcmd.Parameters.Add(p_nombre);
	    	IDataReader reader = dbcmd.ExecuteReader();
	    	// Column positions 0 to 8 must match the CREATE TABLE order; nombre is unique, so at
	    	// most one row is read.
	    	while(reader.Read()){
	    		
	    		this.id = reader.GetInt32(0);
	    		this.nombre = reader.GetString(1);
	    		this.puntos = reader.GetInt32(2);
	    		this.nivel = reader.GetInt32(3);
	    		this.nivel1 = reader.GetInt32(4);
	    		this.nivel2 = reader.GetInt32(5);
	    		this.nivel3 = reader.GetInt32(6);
	    		this.nivel4 = reader.GetInt32(7);
	    		this.nivel5 = reader.GetInt32(8);
	    	}
	    	reader.Close();
	    	reader=null;
	    	dbcmd.Dispose();
	    	dbcmd = null;
	    	dbConnection.Close();
	    	dbConnection = null;
	    	// Copies the row into the persistent Usuario so the next scene sees the loaded player.
	    	usuario.armar(this.id, this.nombre, this.puntos, this.nivel, this.nivel1, this.nivel2, this.nivel3, this.nivel4, this.nivel5);
			mensajeContinuar.color=Color.white;
			mensajeContinuar.text = "Usuario cargado con éxito, presiona continuar para seguir jugando";
			// The continue button stays hidden until a profile is loaded, so the menu is never
			// entered without a player.
			btn_continuar1.SetActive (true);
		} else {
			btn_continuar1.SetActive (false);
			mensajeContinuar.color=Color.white;
			mensajeContinuar.text = "El nombre de usuario no existe. Inténtalo de nuevo o regresa al menú y empieza como Nuevo.";
		}
    }
    /**
    Método que borra todos los usuarios ingresados. Pide la contraseña antes.
    */
    public void borrarUsuario()
    {
		// Reads the first object named "InputField" in the scene; another object with that name
		// earlier in the search would give a different text.
		claveIntroducida = GameObject.Find ("InputField").GetComponent<InputField> ().text;

        if (claveIntroducida == clave)
        {
            IDbConnection dbConnection = new SqliteConnection(conexion);
            dbConnection.Open();
            IDbCommand dbcmd = dbConnection.CreateCommand();
            // Deletes every row without dropping the table; AUTOINCREMENT ids keep growing and are
            // not reused after the wipe.
            string q_borrarUsuarios = "DELETE FROM usuarios";
            dbcmd.CommandText = q_borrarUsuarios;
            dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
            dbcmd = null;
            dbConnection.Close();
            dbConnection = null;
            mensajeBorrar.color = Color.white;
			mensajeBorrar.text = "Todos los datos han sido borrados con exito.";
        }
        else
        {
            mensajeBorrar.color = Color.white;
            mensajeBorrar.text = "La contraseña es incorrecta, por favor vuelva a intentarlo.";
        }
	}
    /**
    Método que añade un nuevo usuario. También se encarga de mostrar en la escena
    los mensan¡jes de alerta y confirmación de la operación.
    */
    public void insertarUsuario()
    {
		// Checks the name first so the UNIQUE constraint is not hit on INSERT; an empty name is
		// accepted as long as no row has it.
		bool existeUsuario = verificar (t_crearUsuario.text);
		Debug.Log (existeUsuario);
		if (!existeUsuario) {
			IDbConnection dbConnection = new SqliteConnection(conexion);
	    	dbConnection.Open();
	    	IDbCommand dbcmd = dbConnection.CreateCommand();
    		string q_crearUsuario = "INSERT INTO usuarios (nombre) VALUES (@nombre)";
	    	dbcmd.CommandText = q_crearUsuario;
	    	IDbDataParameter p_nombre = dbcmd.CreateParameter();
	    	p_nombre.ParameterName = "@nombre";
	    	p_nombre.Value = t_crearUsuario.text ?? "";
	    	dbcmd.Parameters.Add(p_nombre);
	    	dbcmd.ExecuteNonQuery();
	    	// Reuses the same command and its @nombre parameter to read back the new row, which
	    	// brings the id and the column defaults.
	    	q_crearUsuario = "SELECT * FROM usuarios WHERE nombre = @nombre";
	    	dbcmd.CommandText = q_crearUsuario;
	    	IDataReader reader = dbcmd.ExecuteReader();
	    	while(reader.Read()){
	    		
	    		this.id = reader.GetInt32(0);
	    		this.nombre = reader.GetString(1);
	    		this.puntos = reader.GetInt32(2);
	    		this.nivel = reader.GetInt32(3);
	    		this.nivel1 = reader.GetInt32(4);
	    		this.nivel2 = reader.GetInt32(5);
	    		this.nivel3 = reader.GetInt32(6);
	    		this.nivel4 = reader.GetInt32(7);
	    		this.nivel5 = reader.GetInt32(8);
	    	}
	    	reader.Close();
	    	reader=null;
	    	dbcmd.Dispose();
	    	dbcmd = null;
	    	dbConnection.Close();
	    	dbConnection = null;
	    	usuario.armar(this.id, this.nombre, this.puntos, this.nivel,this.nivel1, this.nivel2, this.nivel3, this.nivel4, this.nivel5);
			mensajeCrear.color=Color.white;
			mensajeCrear.text = "Usuario creado con éxito, presione el boton continuar.";
			btn_continuar2.SetActive (true);
		} else {
			mensajeCrear.color=Color.white;
			mensajeCrear.text = "El nombre de usuario ya existe, ingresa otro nombre o regresa al menú y presiona el botón Continuar.";
			// Hides the button so a previous success cannot be used to continue after a failed
			// attempt.
			btn_continuar2.SetActive (false);
		}
    }
    /**
    Método usado por otros para buscar coincidencias de nombres en la base de datos.
    */
    public bool verificar(string usuarioBuscado)
    {
		bool existeUsuario = false;
		IDbConnection dbConnection = new SqliteConnection(conexion);
    	dbConnection.Open();
    	IDbCommand dbcmd = dbConnection.CreateCommand();
    	string q_buscarUsuario = "SELECT * FROM usuarios WHERE nombre = @nombre";
    	dbcmd.CommandText = q_buscarUsuario;
    	IDbDataParameter p_nombre = dbcmd.CreateParameter();
    	p_nombre.ParameterName = "@nombre";
    	p_nombre.Value = usuarioBuscado ?? "";
    	dbcmd.Parameters.Add(p_nombre);
    	IDataReader reader = dbcmd.ExecuteReader();
    	// Read returns true only if at least one row matches.
    	existeUsuario = reader.Read();
    	reader.Close();
    	reader=null;
    	dbcmd.Dispose();
    	dbcmd = null;
    	dbConnection.Close();
    	dbConnection = null;
		return existeUsuario;
    }
}
