// The console player, the program's start: it does the host's part that the engine's scenes and
// input would do, opening the scenes that Escenas builds and playing them from typed commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Jugador
{
    public static void Main(string[] args)
    {
        Iniciar(args.Length > 0 ? args[0] : null);
        string linea;
        while (!Motor.terminado && (linea = Console.ReadLine()) != null)
        {
            try
            {
                Ejecutar(linea);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    /// <summary> Opens build index 0, or the scene of that name, in an empty world. </summary>
    public static void Iniciar(string escena)
    {
        Motor.Reiniciar();
        Escenas.Registrar();
        if (escena == null) SceneManager.LoadScene(0); else SceneManager.LoadScene(escena);
        Motor.Cuadro();
    }

    public static void Ejecutar(string linea)
    {
        string[] partes = linea.Trim().Split(new[] { ' ' }, 3);
        switch (partes[0])
        {
            case "ver":
                Ver();
                return;
            case "clic":
                Buscar(partes[1]).GetComponent<Button>().Pulsar();
                break;
            case "escribir":
                Buscar(partes[1]).GetComponent<InputField>().text = partes.Length > 2 ? partes[2] : "";
                break;
            case "arrastrar":
                Arrastrar(Buscar(partes[1]), Buscar(partes[2]));
                break;
            case "esperar":
                Motor.Esperar(float.Parse(partes[1], CultureInfo.InvariantCulture));
                return;
            default:
                Console.WriteLine("Órdenes: ver, clic RUTA, escribir RUTA TEXTO, arrastrar RUTA RUTA, esperar SEGUNDOS.");
                return;
        }
        Motor.Cuadro();
    }

    static void Ver()
    {
        Console.WriteLine("escena " + Motor.escena);
        foreach (GameObject objeto in Motor.Objetos())
        {
            string linea = "";
            Text texto = objeto.GetComponent<Text>();
            if (texto != null && texto.text != "") linea += " \"" + texto.text + "\"";
            Image imagen = objeto.GetComponent<Image>();
            if (imagen != null && imagen.sprite) linea += " imagen " + imagen.sprite.name;
            Vector3 escala = objeto.transform.localScale;
            if (escala.x != 1 || escala.y != 1) linea += string.Format(CultureInfo.InvariantCulture, " escala ({0:0.###}, {1:0.###})", escala.x, escala.y);
            if (objeto.GetComponent<InputField>() != null) linea += " [campo]";
            Button boton = objeto.GetComponent<Button>();
            if (boton != null) linea += boton.interactable ? " [botón]" : " [botón bloqueado]";
            if (linea != "") Console.WriteLine(Ruta(objeto) + ":" + linea);
        }
    }

    /// <summary> The first active object whose path ends in ruta: a name, or parent/child names. </summary>
    static GameObject Buscar(string ruta)
    {
        GameObject objeto = Motor.Objetos().FirstOrDefault(o => ("/" + Ruta(o)).EndsWith("/" + ruta));
        if (objeto == null) throw new ArgumentException("No hay un objeto activo en " + ruta + ".");
        return objeto;
    }

    static string Ruta(GameObject objeto)
    {
        Transform padre = objeto.transform.parent;
        return padre == null ? objeto.name : Ruta(padre.gameObject) + "/" + objeto.name;
    }

    /// <summary> The engine's drag events: begin, drag to the target's position, drop on it, end. </summary>
    static void Arrastrar(GameObject objeto, GameObject destino)
    {
        PointerEventData datos = new PointerEventData();
        ExecuteEvents.ExecuteHierarchy(objeto, datos, ExecuteEvents.beginDragHandler);
        Input.mousePosition = destino.transform.position;
        ExecuteEvents.ExecuteHierarchy(objeto, datos, ExecuteEvents.dragHandler);
        ExecuteEvents.ExecuteHierarchy(destino, datos, ExecuteEvents.dropHandler);
        ExecuteEvents.ExecuteHierarchy(objeto, datos, ExecuteEvents.endDragHandler);
    }
}
