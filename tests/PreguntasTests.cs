// The chapter quizzes, progress saved to the player's row, and their result screens.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Runs each chapter's quiz from a fresh profile through the story and menu. It reads the quiz's
/// question bank by reflection to check the answer shown, answers with res1, and waits a second
/// between answers. Afterwards it checks the result scene and the player's row; a second profile
/// shows that only the playing user's row changes.
/// </summary>
public class PreguntasTests : Partida
{
    /// <summary> From a new profile, through the story and the menu, to chapter n's quiz. </summary>
    void AbrirCuestionario(string nombre, int n)
    {
        Crear(nombre);
        // Level 0 starts the story; its three screens lead to the menu, then juego1's button leads
        // on to the quiz buttons.
        Jugar("clic btn_continuar2", "clic siguiente", "clic siguiente", "clic jugar", "clic juego1/boton", "clic preguntas" + n);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void TresAciertosGuardanElNivelYDesbloqueanElSiguiente(int n)
    {
        // A second row, Luis, which must stay at zero after Ana's quiz.
        Crear("Luis");
        AbrirCuestionario("Ana", n);
        UnityEngine.MonoBehaviour cuestionario = Componente<UnityEngine.MonoBehaviour>("preguntas");
        // The public preguntas field is a string[,] bank: column 0 holds the question, and column
        // 1 the right answer, which the quiz puts on res1.
        string[,] banco = (string[,])cuestionario.GetType().GetField("preguntas").GetValue(cuestionario);
        HashSet<string> hechas = new HashSet<string>();
        for (int i = 0; i < 3; i++)
        {
            string pregunta = Componente<Text>("pregunta_text").text;
            // Single also asserts that the question occurs exactly once in the bank's first ten
            // rows.
            int fila = Enumerable.Range(0, 10).Single(f => banco[f, 0] == pregunta);
            Assert.Equal(banco[fila, 1], Componente<Text>("res1_text").text);
            hechas.Add(pregunta);
            Jugar("clic res1", "esperar 1");
        }
        // Three different questions must have been asked.
        Assert.Equal(3, hechas.Count);

        Assert.Equal("s_preguntas" + n, UnityEngine.Motor.escena);
        Assert.True(Visible("pantallaBien"));
        // Passing chapter n sets nivelN to 1 and nivel to n, e.g. chapter 3 gives nivel3 = 1 and
        // nivel = 3.
        Assert.Equal(1L, Consulta("SELECT nivel" + n + " FROM usuarios WHERE nombre = @nombre", "@nombre", "Ana"));
        Assert.Equal((long)n, Consulta("SELECT nivel FROM usuarios WHERE nombre = @nombre", "@nombre", "Ana"));
        Assert.Equal(0L, Consulta("SELECT nivel + nivel" + n + " FROM usuarios WHERE nombre = @nombre", "@nombre", "Luis"));

        // The star and the unlocked next game must show both straight after the quiz and after a
        // fresh login that loads the row again.
        foreach (string partida in new[] { Jugar("clic menu", "ver"), Entrar("Ana") + Jugar("ver") })
        {
            Assert.Contains("juego" + n + "/estrella1", partida);
            if (n < 5) Assert.Contains("juego" + (n + 1) + "/boton: [botón]", partida);
        }
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void AprobarOtraVezUnCuestionarioAnteriorNoBajaElNivel(int n)
    {
        Crear("Ana");
        // Level 5 sends Entrar straight to the menu; passing an earlier chapter again sets its
        // nivelN but leaves nivel at 5.
        Consulta("UPDATE usuarios SET nivel = 5 WHERE nombre = @nombre", "@nombre", "Ana");
        Entrar("Ana");
        Jugar("clic juego1/boton", "clic preguntas" + n, "clic res1", "esperar 1", "clic res1", "esperar 1", "clic res1", "esperar 1");

        Assert.Equal(1L, Consulta("SELECT nivel" + n + " FROM usuarios WHERE nombre = @nombre", "@nombre", "Ana"));
        Assert.Equal(5L, Consulta("SELECT nivel FROM usuarios WHERE nombre = @nombre", "@nombre", "Ana"));
        Assert.Contains("juego5/boton: [botón]", Jugar("clic menu", "ver"));
    }

    [Fact]
    public void UnaRespuestaMarcaYBloqueaLasRespuestasUnSegundo()
    {
        AbrirCuestionario("Ana", 1);
        string pregunta = Componente<Text>("pregunta_text").text;

        // A wrong answer shows the cross and locks every answer button.
        string visto = Jugar("clic res2", "ver");
        Assert.Contains("cruz: imagen cruz", visto);
        Assert.Contains("res1: [botón bloqueado]", visto);

        // A click during the lock is ignored: tt stays 0 and the question does not change.
        Jugar("clic res1");
        Assert.Equal(0, Componente<preguntas1>("preguntas").tt);
        Assert.Equal(pregunta, Componente<Text>("pregunta_text").text);

        // One second later the next question appears, the buttons unlock and the cross is cleared.
        visto = Jugar("esperar 1", "ver");
        Assert.NotEqual(pregunta, Componente<Text>("pregunta_text").text);
        Assert.Contains("res1: [botón]", visto);
        Assert.DoesNotContain("cruz: imagen cruz", visto);

        Jugar("clic res1");
        Assert.True(Visible("visto"));
    }

    [Fact]
    public void UnErrorDejaLaFilaComoEstabaYMuestraLaPantallaDeFallo()
    {
        AbrirCuestionario("Ana", 2);
        // One wrong answer among the three leads to the fail screen.
        Jugar("clic res3", "esperar 1", "clic res1", "esperar 1", "clic res1", "esperar 1");

        Assert.Equal("s_preguntas2", UnityEngine.Motor.escena);
        Assert.True(Visible("pantallaMal"));
        Assert.False(Visible("pantallaBien"));
        // Only Ana's row exists here, and a zero sum means neither nivel nor nivel2 changed.
        Assert.Equal(0L, Consulta("SELECT nivel + nivel2 FROM usuarios"));
    }
}
