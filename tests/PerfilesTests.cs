// The profile screen, its profiles in SQLite, continuing, one Usuario, quit.
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the profile screen, which opens when Abrir gets a null scene, against its SQLite table.
/// Profiles are created, found and deleted through its buttons and checked with direct queries on
/// DB_usuarios.db. Crear and Entrar each start a fresh run, so a profile that loads in a later test
/// run has come back from the database and not from memory.
/// </summary>
public class PerfilesTests : Partida
{
    [Fact]
    public void AbreEnElPanelDeInicioYCreaLaTabla()
    {
        string visto = Abrir(null, "ver");

        Assert.Contains("escena usuarios", visto);
        Assert.Contains("p_inicio/nuevo: [botón]", visto);
        Assert.DoesNotContain("p_crear", visto);
        // Opening the screen alone creates the database file and an empty usuarios table in the
        // test's own data folder.
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "DB_usuarios.db")));
        Assert.Equal(0L, Consulta("SELECT COUNT(*) FROM usuarios"));
    }

    [Fact]
    public void CreaUnPerfilYRechazaUnNombreTomado()
    {
        Crear("Ana");

        Assert.Equal("Usuario creado con éxito, presione el boton continuar.", Componente<UnityEngine.UI.Text>("mensajeCrear").text);
        Assert.True(Visible("btn_continuar2"));
        Assert.Equal(1L, Consulta("SELECT COUNT(*) FROM usuarios WHERE nombre = @nombre", "@nombre", "Ana"));
        Assert.Equal("Ana", Usuario.usuario.nombre);
        // SQLite returns integers as long, so the id is widened before it is compared with the
        // row.
        Assert.Equal(Consulta("SELECT id FROM usuarios"), (long)Usuario.usuario.id);

        // Creating the same name again must be refused, with no continue button and still one row.
        Jugar("clic volver", "clic nuevo", "escribir usuarioNuevo Ana", "clic crear");

        Assert.StartsWith("El nombre de usuario ya existe", Componente<UnityEngine.UI.Text>("mensajeCrear").text);
        Assert.False(Visible("btn_continuar2"));
        Assert.Equal(1L, Consulta("SELECT COUNT(*) FROM usuarios"));
    }

    [Fact]
    public void CargaUnPerfilGuardadoEnOtraPartidaYRechazaUnNombreDesconocido()
    {
        Crear("Ana");
        // The row is changed behind the game's back; a later run must pick up these values on
        // loading.
        Consulta("UPDATE usuarios SET nivel = @nivel, nivel1 = @nivel1, puntos = @puntos", "@nivel", 2, "@nivel1", 1, "@puntos", 7);

        // An unknown name gives an error and no continue button; the same field then accepts a
        // known name.
        Abrir(null, "clic continuar", "escribir usuarioContinuar Luis", "clic buscar");
        Assert.StartsWith("El nombre de usuario no existe", Componente<UnityEngine.UI.Text>("mensajeContinuar").text);
        Assert.False(Visible("btn_continuar1"));

        Jugar("escribir usuarioContinuar Ana", "clic buscar");
        Assert.StartsWith("Usuario cargado con éxito", Componente<UnityEngine.UI.Text>("mensajeContinuar").text);
        Assert.True(Visible("btn_continuar1"));
        Usuario usuario = Componente<Usuario>("usuario");
        // Columns not set keep their defaults, so nivel2 loads as 0.
        Assert.Equal(new object[] { "Ana", 7, 2, 1, 0 }, new object[] { usuario.nombre, usuario.puntos, usuario.nivel, usuario.nivel1, usuario.nivel2 });
    }

    [Fact]
    public void BorraTodosLosPerfilesSoloConLaClave()
    {
        Crear("Ana");
        Crear("Luis");

        // A wrong key leaves both rows; the right key deletes them all.
        Abrir(null, "clic borrar", "escribir InputField clave", "clic borrarTodo");
        Assert.Equal("La contraseña es incorrecta, por favor vuelva a intentarlo.", Componente<UnityEngine.UI.Text>("mensajeBorrar").text);
        Assert.Equal(2L, Consulta("SELECT COUNT(*) FROM usuarios"));

        Jugar("escribir InputField CLAVE_ADMIN", "clic borrarTodo");
        Assert.Equal("Todos los datos han sido borrados con exito.", Componente<UnityEngine.UI.Text>("mensajeBorrar").text);
        Assert.Equal(0L, Consulta("SELECT COUNT(*) FROM usuarios"));
    }

    [Fact]
    public void VolverAlInicioLimpiaMensajesYCampos()
    {
        Crear("Ana");
        // After going back and reopening the create panel, neither the typed name nor the previous
        // message nor the continue button is printed.
        string visto = Jugar("clic volver", "clic nuevo", "ver");

        Assert.DoesNotContain("Ana", visto);
        Assert.DoesNotContain("mensajeCrear", visto);
        Assert.DoesNotContain("btn_continuar2", visto);
    }

    [Fact]
    public void ContinuaALaHistoriaEnNivelCeroYAlMenuDespues()
    {
        Crear("Ana");
        // A new profile has level 0, so continuing starts the story; any level of 1 or more goes
        // to the menu instead.
        Assert.Contains("== escena intro", Jugar("clic btn_continuar2"));

        Consulta("UPDATE usuarios SET nivel = @nivel", "@nivel", 1);
        Abrir(null, "clic continuar", "escribir usuarioContinuar Ana", "clic buscar");
        Assert.Contains("== escena menu", Jugar("clic btn_continuar1"));
    }

    [Fact]
    public void UnSoloUsuarioSobreviveALasEscenasYResetLoLimpia()
    {
        Crear("Ana");
        Usuario usuario = Usuario.usuario;

        // Passing through intro and back to usuarios must keep the same Usuario object, with no
        // second object named usuario.
        Jugar("clic btn_continuar2", "clic inicio", "ver");

        Assert.Same(usuario, Componente<Usuario>("usuario"));
        Assert.Single(Motor.Objetos(), o => o.name == "usuario");
        Assert.Equal("Ana", usuario.nombre);

        // reset zeroes the id and level and empties the name on the live object.
        usuario.reset();
        Assert.Equal(new object[] { 0, "", 0 }, new object[] { usuario.id, usuario.nombre, usuario.nivel });
    }

    [Fact]
    public void SalirTerminaElJugador()
    {
        // Standard input is replaced; Main must stop reading after clic salir, which leaves the
        // next line unread.
        System.Console.SetIn(new StringReader("clic salir\nver\n"));
        Jugador.Main(new string[0]);

        Assert.True(Motor.terminado);
        Assert.Equal("ver", System.Console.In.ReadLine());
    }
}
