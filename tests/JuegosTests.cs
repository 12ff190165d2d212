// The five mini-games, won and lost as a user plays them.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Plays each mini-game through typed commands, finding buttons by name and reading sprite names,
/// Text values and what Visible finds. Win and loss are judged from the printed change to a scene
/// named s_ or f_ plus the game. Most games run a five-second wait before clicks count, so the
/// tests wait before playing.
/// </summary>
public class JuegosTests : Partida
{
    /// <summary>
    /// Reads the sprite's name off the named object's Image; the tests match tiles to samples with
    /// it.
    /// </summary>
    static string Sprite(string nombre)
    {
        return Componente<Image>(nombre).sprite.name;
    }

    /// <summary>
    /// A word button's text lives in its child Text, as the InputField stub also assumes.
    /// </summary>
    static string Palabra(int i)
    {
        return GameObject.Find("palabra" + i).GetComponentInChildren<Text>().text;
    }

    /// <summary>
    /// The seconds are the longest wait that still leaves each game running; six more seconds must
    /// then end it.
    /// </summary>
    [Theory]
    [InlineData("juego1", 48)]
    [InlineData("juego2", 33)]
    [InlineData("juego3", 33)]
    [InlineData("juego4", 38)]
    [InlineData("juego5", 36)]
    public void AlAcabarseElTiempoSePierde(string juego, int segundos)
    {
        string jugado = Abrir(juego, "esperar " + segundos);
        Assert.DoesNotContain("== escena f_", jugado);

        // For juego1 the expected scene is "f_J" + "uego1" = "f_Juego1", which matches the scene
        // casing of the other games too.
        Assert.Contains("== escena f_J" + juego.Substring(1), jugado + Jugar("esperar 6"));
    }

    [Fact]
    public void Juego1SeGanaConLasQuincePalabrasNegativas()
    {
        Abrir("juego1");
        string[] negativas = Componente<juego1>("juego").palabras1;
        // Buttons palabra1..59 are scanned, and those whose text is in the game's palabras1 list
        // are the targets; exactly 15 must exist.
        int[] botones = Enumerable.Range(1, 59).Where(i => negativas.Contains(Palabra(i))).ToArray();
        Assert.Equal(15, botones.Length);

        // A click before the five-second wait neither scores (still 0/15) nor removes the word.
        Jugar("clic palabra" + botones[0]);
        Assert.Equal("0/15", Componente<Text>("puntosText").text);
        Assert.True(Visible("palabra" + botones[0]));

        Jugar("esperar 5");
        foreach (int i in botones) Jugar("clic palabra" + i);
        Assert.Equal("15/15", Componente<Text>("puntosText").text);
        // Once a word counts it is removed, so Visible turns false; the win scene follows one
        // second later.
        Assert.False(Visible("palabra" + botones[0]));
        Assert.Contains("== escena s_Juego1", Jugar("esperar 1"));
    }

    [Fact]
    public void Juego1SePierdeConTresPalabrasPositivas()
    {
        Abrir("juego1", "esperar 5");
        string[] negativas = Componente<juego1>("juego").palabras1;
        // The first three words not in palabras1; each click costs one life, taken from vida3 down
        // to vida1.
        int[] positivas = Enumerable.Range(1, 59).Where(i => !negativas.Contains(Palabra(i))).Take(3).ToArray();

        Jugar("clic palabra" + positivas[0]);
        Assert.False(Visible("vida3"));
        Assert.True(Visible("vida2"));
        Jugar("clic palabra" + positivas[1], "clic palabra" + positivas[2]);
        Assert.False(Visible("vida1"));
        Assert.Contains("== escena f_Juego1", Jugar("esperar 1"));
    }

    /// <summary> Drags numeroN onto slotN for each N, which puts every tile in order. </summary>
    void Ordenar()
    {
        for (int i = 1; i <= 8; i++) Jugar("arrastrar numero" + i + " slot" + i);
    }

    [Fact]
    public void Juego2SeGanaConLasCifrasEnOrden()
    {
        // The listo button stays hidden until every tile sits in its own slot.
        Abrir("juego2", "esperar 5");
        Assert.False(Visible("listo"));

        Ordenar();
        for (int i = 1; i <= 8; i++) Assert.Equal("slot" + i, GameObject.Find("numero" + i).transform.parent.gameObject.name);
        Assert.True(Visible("listo"));

        // After listo each tile shows a tick or cross child; numero8 gets a tick because it is in
        // place.
        Assert.Contains("numero8/visto: imagen visto", Jugar("clic listo", "ver"));
        Assert.Contains("== escena s_Juego2", Jugar("esperar 3"));
    }

    [Fact]
    public void Juego2CambiaLasCifrasDeLugarDevuelveLaQueCaeFueraYPierdeFueraDeOrden()
    {
        Abrir("juego2", "esperar 5");
        Ordenar();
        Vector3 antes = GameObject.Find("numero3").transform.position;

        // A tile dropped on something that is not a slot or tile returns to its slot at its exact
        // old position.
        Jugar("arrastrar numero3 inventarioTexto");
        Assert.Equal("slot3", GameObject.Find("numero3").transform.parent.gameObject.name);
        Assert.Equal(antes, GameObject.Find("numero3").transform.position);

        // Dropping a tile onto another swaps their parent slots: numero1 moves into slot2 and
        // numero2 into slot1.
        Jugar("arrastrar numero1 numero2");
        Assert.Equal("slot2", GameObject.Find("numero1").transform.parent.gameObject.name);
        Assert.Equal("slot1", GameObject.Find("numero2").transform.parent.gameObject.name);

        string visto = Jugar("clic listo", "ver");
        // With those two swapped, numero1 gets a cross while the untouched numero3 keeps its tick,
        // and the order loses.
        Assert.Contains("numero1/cruz: imagen cruz", visto);
        Assert.Contains("numero3/visto: imagen visto", visto);
        Assert.Contains("== escena f_Juego2", Jugar("esperar 3"));
    }

    [Fact]
    public void Juego2AchicaLaBarraDelTiempo()
    {
        Abrir("juego2", "esperar 5");
        // The bar starts at full width once play begins; 15 seconds later it is near half, within
        // a tolerance of 0.05.
        Assert.Equal(1f, GameObject.Find("barra").transform.localScale.x);

        Jugar("esperar 15");
        Assert.InRange(GameObject.Find("barra").transform.localScale.x, 0.45f, 0.55f);
    }

    [Fact]
    public void Juego3SeGanaConDiezCoincidenciasYSePierdeConTresErrores()
    {
        Abrir("juego3", "esperar 5");
        for (int n = 0; n < 10; n++)
        {
            string muestra = Sprite("muestra");
            // Each round clicks the first visible fish among pez1..21 whose sprite equals the
            // sample; the sample changes between rounds, so it is read afresh.
            Jugar("clic " + Enumerable.Range(1, 21).Select(i => "pez" + i).First(p => Visible(p) && Sprite(p) == muestra));
        }
        Assert.Equal("10 / 10", Componente<Text>("PuntajeText").text);
        Assert.Contains("== escena s_Juego3", Jugar("esperar 2"));

        Abrir("juego3", "esperar 5");
        for (int n = 0; n < 3; n++)
        {
            // Three clicks on fish whose sprite differs from the sample are three errors, and the
            // last one removes vida1.
            Jugar("clic " + Enumerable.Range(1, 21).Select(i => "pez" + i).First(p => Sprite(p) != Sprite("muestra")));
        }
        Assert.False(Visible("vida1"));
        Assert.Contains("== escena f_Juego3", Jugar("esperar 2"));
    }

    [Fact]
    public void Juego4SeGanaConElBotonUnoYSePierdeConDosErrores()
    {
        // boton1 is the winning answer; the other buttons are errors.
        Assert.Contains("== escena s_Juego4", Abrir("juego4", "clic boton1", "esperar 2"));

        Abrir("juego4", "clic boton2");
        // A wrong button hides itself and takes vida2; a second error, boton3, loses.
        Assert.False(Visible("boton2"));
        Assert.False(Visible("vida2"));
        Assert.Contains("== escena f_Juego4", Jugar("clic boton3", "esperar 2"));
    }

    [Fact]
    public void Juego5MuestraDiezObjetosOchoSegundosYSeGanaAlEncontrarlos()
    {
        Abrir("juego5");
        Assert.False(Visible("panel1"));
        // The ten sample sprites must all be distinct, so each search below has one target.
        string[] muestras = Enumerable.Range(1, 10).Select(i => Sprite("muestra" + i)).ToArray();
        Assert.Equal(10, muestras.Distinct().Count());
        Jugar("esperar 4");
        // The sample screen counts down: four seconds in, the countdown reads 4.
        Assert.Equal("4", Componente<Text>("tiempoMuestraText").text);

        Jugar("esperar 4");
        // After eight seconds the sample panel is gone and each sample is searched for among
        // ima1..27.
        Assert.False(Visible("panel2"));
        foreach (string muestra in muestras)
        {
            Jugar("clic " + Enumerable.Range(1, 27).Select(i => "ima" + i).First(p => Visible(p) && Sprite(p) == muestra));
        }
        Assert.Contains("== escena s_Juego5", Jugar("esperar 2"));
    }

    [Fact]
    public void Juego5SePierdeConTresErrores()
    {
        Abrir("juego5");
        string[] muestras = Enumerable.Range(1, 10).Select(i => Sprite("muestra" + i)).ToArray();
        Jugar("esperar 8");
        // The first three pictures whose sprite is not among the samples are three errors, ending
        // the game.
        foreach (string p in Enumerable.Range(1, 27).Select(i => "ima" + i).Where(p => !muestras.Contains(Sprite(p))).Take(3)) Jugar("clic " + p);

        Assert.False(Visible("vida1"));
        Assert.Contains("== escena f_Juego5", Jugar("esperar 2"));
    }
}
