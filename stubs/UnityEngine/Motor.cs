// Plain stand-in for the Unity engine, not the engine itself: one static world with its scenes, its
// frame loop and the engine's small services that the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// The world: the objects of the open scene and those kept through loads, the scenes by build
    /// index, game time and the methods waiting on Invoke.
    /// </summary>
    public static class Motor
    {
        /// <summary> fixed length of a frame, in seconds. </summary>
        public const float paso = 0.02f;
        internal static readonly List<GameObject> raices = new List<GameObject>();
        static readonly List<KeyValuePair<string, Action>> escenas = new List<KeyValuePair<string, Action>>();
        static readonly List<Tuple<MonoBehaviour, string, double>> programadas = new List<Tuple<MonoBehaviour, string, double>>();
        static double tiempo;
        public static string escena;
        public static bool terminado;

        /// <summary> Empties the world: no objects, scenes or waiting calls. </summary>
        public static void Reiniciar()
        {
            foreach (GameObject raiz in raices.ToList()) Object.Destroy(raiz);
            escenas.Clear();
            programadas.Clear();
            tiempo = 0;
            escena = null;
            terminado = false;
        }

        /// <summary> Adds a scene under the next build index; construir makes its objects. </summary>
        public static void Registrar(string nombre, Action construir)
        {
            escenas.Add(new KeyValuePair<string, Action>(nombre, construir));
        }

        /// <summary> A scene's name matches whatever its case. </summary>
        internal static void Cargar(string nombre)
        {
            int indice = escenas.FindIndex(e => string.Equals(e.Key, nombre, StringComparison.OrdinalIgnoreCase));
            if (indice < 0) Console.WriteLine("La escena '" + nombre + "' no está registrada.");
            else Cargar(indice);
        }

        internal static void Cargar(int indice)
        {
            foreach (GameObject raiz in raices.ToList())
            {
                if (!raiz.conservado) Object.Destroy(raiz);
            }
            escena = escenas[indice].Key;
            Console.WriteLine("== escena " + escena);
            escenas[indice].Value();
            foreach (MonoBehaviour mb in Activos()) Despertar(mb);
        }

        /// <summary> Active objects of the world, parents before their children. </summary>
        public static IEnumerable<GameObject> Objetos()
        {
            Stack<GameObject> pendientes = new Stack<GameObject>(Enumerable.Reverse(raices.ToList()));
            while (pendientes.Count > 0)
            {
                GameObject objeto = pendientes.Pop();
                if (!objeto.activeInHierarchy) continue;
                yield return objeto;
                for (int i = objeto.transform.childCount - 1; i >= 0; i--) pendientes.Push(objeto.transform.GetChild(i).gameObject);
            }
        }

        static List<MonoBehaviour> Activos()
        {
            return Objetos().SelectMany(o => o.componentes.OfType<MonoBehaviour>()).ToList();
        }

        static void Despertar(MonoBehaviour mb)
        {
            if (!mb || mb.despierto) return;
            mb.despierto = true;
            mb.Llamar("Awake");
        }

        internal static void Programar(MonoBehaviour mb, string metodo, float segundos)
        {
            programadas.Add(Tuple.Create(mb, metodo, tiempo + segundos));
        }

        /// <summary>
        /// One frame: Start on what has not started, Update on all, then the calls that are due.
        /// Objects of a scene that a script unloads meanwhile are left out.
        /// </summary>
        public static void Cuadro()
        {
            tiempo += paso;
            foreach (MonoBehaviour mb in Activos())
            {
                Despertar(mb);
                if (!mb || mb.iniciado || !mb.gameObject.activeInHierarchy) continue;
                mb.iniciado = true;
                mb.Llamar("Start");
            }
            foreach (MonoBehaviour mb in Activos())
            {
                if (mb && mb.iniciado && mb.gameObject.activeInHierarchy) mb.Llamar("Update");
            }
            List<Tuple<MonoBehaviour, string, double>> vencidas = programadas.Where(p => p.Item3 <= tiempo + paso / 2).OrderBy(p => p.Item3).ToList();
            programadas.RemoveAll(vencidas.Contains);
            foreach (Tuple<MonoBehaviour, string, double> p in vencidas)
            {
                if (p.Item1) p.Item1.Llamar(p.Item2);
            }
        }

        public static void Esperar(float segundos)
        {
            for (int i = 0; i < Math.Round(segundos / paso) && !terminado; i++) Cuadro();
        }
    }

    public static class Time
    {
        public static float deltaTime
        {
            get { return Motor.paso; }
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Random
    {
        static readonly System.Random azar = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return azar.Next(minInclusive, maxExclusive);
        }

        public static float value
        {
            get { return (float)azar.NextDouble(); }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        static string ruta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity3d", "DefaultCompany", "juego");

        /// <summary> A per-user folder that exists; a test may point it at a folder of its own. </summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(ruta); return ruta; }
            set { ruta = value; }
        }

        public static void Quit()
        {
            Motor.terminado = true;
        }
    }
}
