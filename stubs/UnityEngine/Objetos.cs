// Plain stand-in for the Unity engine, not the engine itself: the objects of a scene and their
// components, as the game's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destruido;

        // A destroyed object counts as null, as in the engine.
        public static implicit operator bool(Object objeto)
        {
            return !ReferenceEquals(objeto, null) && !objeto.destruido;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (!a || !b) return !a && !b;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object otro)
        {
            return this == (otro as Object);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Takes a GameObject and its children out of the scene at once.
        /// </summary>
        public static void Destroy(Object objeto)
        {
            // Destruction is immediate and skips components, unlike Unity, which delays it to the
            // end of the frame and also destroys a component passed in.
            GameObject go = objeto as GameObject;
            if (!go) return;
            go.transform.Soltar();
            go.Destruir();
        }

        /// <summary>
        /// A component passed in throws an invalid cast, unlike Unity, which keeps the component's
        /// GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object objeto)
        {
            ((GameObject)objeto).conservado = true;
        }
    }

    public class GameObject : Object
    {
        public Transform transform { get; private set; }
        internal readonly List<Component> componentes = new List<Component>();
        internal bool conservado;
        bool activo = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
            Motor.raices.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool valor)
        {
            activo = valor;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake is not called here, unlike Unity, which calls it during AddComponent on an
            // active object.
            T componente = new T();
            componente.gameObject = this;
            componentes.Add(componente);
            return componente;
        }

        public T GetComponent<T>()
        {
            return componentes.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Inactive children are searched too, unlike Unity's default, which skips inactive
        /// objects.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T propio = GetComponent<T>();
            if (propio != null) return propio;
            foreach (Transform hijo in transform)
            {
                T encontrado = hijo.gameObject.GetComponentInChildren<T>();
                if (encontrado != null) return encontrado;
            }
            return default(T);
        }

        /// <summary>
        /// The first active object with that name.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Motor.Objetos().FirstOrDefault(o => o.name == name);
        }

        internal void Destruir()
        {
            destruido = true;
            foreach (Component componente in componentes) componente.destruido = true;
            foreach (Transform hijo in transform) hijo.gameObject.Destruir();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// Holds the position relative to the parent, so a child moves with it and SetParent keeps the
    /// world position.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        Transform padre;
        readonly List<Transform> hijos = new List<Transform>();
        Vector3 local;
        public Vector3 localScale = new Vector3(1, 1, 1);

        internal Transform(GameObject objeto)
        {
            gameObject = objeto;
        }

        public Transform parent
        {
            get { return padre; }
        }

        public Vector3 position
        {
            // Only the parent's position is added, unlike Unity, where parent rotation and scale
            // also move a child.
            get { return padre == null ? local : padre.position + local; }
            set { local = padre == null ? value : value - padre.position; }
        }

        public int childCount
        {
            get { return hijos.Count; }
        }

        public Transform GetChild(int indice)
        {
            return hijos[indice];
        }

        /// <summary>
        /// A direct child by name, active or not.
        /// </summary>
        public Transform Find(string nombre)
        {
            // A path with slashes finds nothing, unlike Unity, which follows it down the
            // hierarchy.
            return hijos.FirstOrDefault(h => h.gameObject.name == nombre);
        }

        public IEnumerator GetEnumerator()
        {
            return hijos.ToList().GetEnumerator();
        }

        public void SetParent(Transform nuevo)
        {
            Vector3 mundo = position;
            Soltar();
            padre = nuevo;
            if (padre == null) Motor.raices.Add(gameObject); else padre.hijos.Add(this);
            position = mundo;
        }

        internal void Soltar()
        {
            if (padre == null) Motor.raices.Remove(gameObject); else padre.hijos.Remove(this);
        }
    }

    /// <summary>
    /// Awake, Start and Update are called by name, as the engine calls them.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool despierto;
        internal bool iniciado;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public void Invoke(string methodName, float time)
        {
            Motor.Programar(this, methodName, time);
        }

        internal void Llamar(string metodo)
        {
            MethodInfo m = GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                m.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
