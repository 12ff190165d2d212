// Each test starts from an empty world, with its own data folder, and plays through the player's
// commands as a user types them.
using System;
using System.IO;
using Mono.Data.Sqlite;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Partida : IDisposable
{
    readonly TextWriter consola = Console.Out;
    readonly StringWriter salida = new StringWriter();
    readonly string carpeta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    protected Partida()
    {
        Application.persistentDataPath = carpeta;
        Console.SetOut(salida);
    }

    /// <summary> Opens the scene (build index 0 when null) and runs the commands. </summary>
    protected string Abrir(string escena, params string[] ordenes)
    {
        salida.GetStringBuilder().Clear();
        Jugador.Iniciar(escena);
        return Jugar(ordenes);
    }

    /// <summary> Runs the commands and returns what was printed meanwhile. </summary>
    protected string Jugar(params string[] ordenes)
    {
        int desde = salida.GetStringBuilder().Length;
        foreach (string orden in ordenes) Jugador.Ejecutar(orden);
        return salida.ToString().Substring(desde);
    }

    /// <summary> A new run of the player that creates a profile and continues with it. </summary>
    protected void Crear(string nombre)
    {
        Abrir(null, "clic nuevo", "escribir usuarioNuevo " + nombre, "clic crear");
    }

    /// <summary> A new run that loads a saved profile and continues with it. </summary>
    protected string Entrar(string nombre)
    {
        return Abrir(null, "clic continuar", "escribir usuarioContinuar " + nombre, "clic buscar", "clic btn_continuar1");
    }

    protected static bool Visible(string nombre)
    {
        return GameObject.Find(nombre);
    }

    protected static T Componente<T>(string nombre)
    {
        return GameObject.Find(nombre).GetComponent<T>();
    }

    /// <summary> Runs the statement with its values bound as parameters, given as name, value, name, value. </summary>
    protected object Consulta(string sql, params object[] parametros)
    {
        using (SqliteConnection conexion = new SqliteConnection("URI=file:" + carpeta + "/DB_usuarios.db"))
        {
            conexion.Open();
            SqliteCommand comando = conexion.CreateCommand();
            comando.CommandText = sql;
            for (int i = 0; i < parametros.Length; i += 2)
                comando.Parameters.AddWithValue((string)parametros[i], parametros[i + 1]);
            return comando.ExecuteScalar();
        }
    }

    public void Dispose()
    {
        Console.SetOut(consola);
    }
}
