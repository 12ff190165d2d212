// The story, the level menu and the scene buttons of cambioEscena.
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the scenes through Partida's command player: each test opens a scene or logs in a
/// profile, clicks named buttons, and checks the printed scene changes or which objects Visible
/// finds. The menu tests first seed the SQLite row with Consulta, so that Entrar loads a Usuario
/// with the levels and stars under test.
/// </summary>
public class EscenasTests : Partida
{
    [Fact]
    public void LaHistoriaAvanzaRetrocedeYSaleAlMenuOAlInicio()
    {
        Abrir("intro");
        Assert.True(Visible("pantalla1"));
        Assert.False(Visible("anterior"));

        Jugar("clic siguiente", "clic siguiente");
        Assert.True(Visible("pantalla3"));
        Assert.False(Visible("siguiente"));

        Jugar("clic anterior");
        Assert.True(Visible("pantalla2"));
        Assert.False(Visible("pantalla3"));

        Assert.Contains("== escena menu", Jugar("clic siguiente", "clic jugar"));
        Assert.Contains("== escena usuarios", Abrir("intro", "clic inicio"));
    }

    [Fact]
    public void ElMenuHabilitaHastaElSiguienteNivelConSusEstrellas()
    {
        Crear("Ana");
        // Level 2 with chapters 1 and 2 passed: the menu must enable juego3, one past the level,
        // but not juego4. It must show juego2's star and no star for juego3.
        Consulta("UPDATE usuarios SET nivel = @nivel, nivel1 = @nivel1, nivel2 = @nivel2", "@nivel", 2, "@nivel1", 1, "@nivel2", 1);
        string visto = Entrar("Ana") + Jugar("ver");

        Assert.Contains("juego3/boton: [botón]", visto);
        Assert.DoesNotContain("juego4/boton", visto);
        Assert.Contains("juego2/estrella1: imagen estrella", visto);
        Assert.DoesNotContain("juego3/estrella1", visto);

        Assert.Contains("== escena introJuego3", Jugar("clic juego3/boton"));
        Assert.Contains("== escena intro", Entrar("Ana") + Jugar("clic iniciar"));
    }

    [Fact]
    public void ElMenuEnElUltimoNivelMuestraLosCincoNiveles()
    {
        Crear("Ana");
        // At level 5 there is no level 6 to unlock, so the menu tops out at juego5's button, with
        // the star from nivel5.
        Consulta("UPDATE usuarios SET nivel = @nivel, nivel5 = @nivel5", "@nivel", 5, "@nivel5", 1);
        string visto = Entrar("Ana") + Jugar("ver");

        Assert.Contains("juego5/boton: [botón]", visto);
        Assert.Contains("juego5/estrella1: imagen estrella", visto);
    }

    [Fact]
    public void CadaBotonDeCambioEscenaAbreSuEscena()
    {
        // Every public instance method declared on cambioEscena is clicked as the button of the
        // same name on the final scene. The scene name is compared ignoring case, so a method menu
        // expects Motor.escena menu; inicio is the one exception and must land on intro.
        foreach (MethodInfo metodo in typeof(cambioEscena).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            Abrir("final", "clic " + metodo.Name);
            Assert.Equal(metodo.Name == "inicio" ? "intro" : metodo.Name, Motor.escena, true);
        }
    }
}
