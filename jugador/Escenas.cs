// The scenes, built in code: for each one the objects that its scripts look up by name, their
// components, the inspector fields and each button wired to the public method it calls, as the
// engine's scenes would hold them. Art is a placeholder: a named Sprite or AudioClip.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each registered builder runs again on every load of its scene, so each load gets new objects.
/// The helpers at the bottom create the named GameObjects, attach components and fill script fields
/// by name.
/// </summary>
static class Escenas
{
    /// <summary> Build index 0 is the profile screen, 1 the story, 2 the menu; then by name. </summary>
    public static void Registrar()
    {
        // Motor.Registrar appends, so call order sets the build index: the 18 named scenes here
        // take 0 to 17, the loop's fifteen take 18 to 32 and final takes 33.
        Escena("usuarios", Perfiles);
        Escena("intro", Historia);
        Escena("menu", Menu);
        Escena("juego1", Juego1);
        Escena("juego2", Juego2);
        Escena("juego3", Juego3);
        Escena("juego4", Juego4);
        Escena("juego5", Juego5);
        // Each quiz scene gets its own script type on one shared layout; Preguntas<preguntas1>
        // converts to the Action that Escena needs.
        Escena("preguntas1", Preguntas<preguntas1>);
        Escena("preguntas2", Preguntas<preguntas2>);
        Escena("preguntas3", Preguntas<preguntas3>);
        Escena("preguntas4", Preguntas<preguntas4>);
        Escena("preguntas5", Preguntas<preguntas5>);
        Escena("s_preguntas1", Resultado<s_pre1>);
        Escena("s_preguntas2", Resultado<s_pre2>);
        Escena("s_preguntas3", Resultado<s_pre3>);
        Escena("s_preguntas4", Resultado<s_pre4>);
        Escena("s_preguntas5", Resultado<s_pre5>);
        // For n = 2 this adds introJuego2, s_Juego2 and f_Juego2, scenes that hold only the
        // cambioEscena buttons.
        for (int n = 1; n <= 5; n++)
        {
            Escena("introJuego" + n, Botones);
            Escena("s_Juego" + n, Botones);
            Escena("f_Juego" + n, Botones);
        }
        Escena("final", Botones);
    }

    /// <summary> Every scene holds the object "usuario" that Usuario.Awake keeps or removes. </summary>
    static void Escena(string nombre, Action construir)
    {
        // The lambda is stored, not run; Motor calls it on each load, after destroying the roots
        // not marked with DontDestroyOnLoad.
        Motor.Registrar(nombre, () =>
        {
            // Made before the scene's other objects, so it is the first new root and its Usuario
            // wakes before any other new script; roots kept from earlier loads come before it but
            // are already awake.
            Objeto("usuario").AddComponent<Usuario>();
            construir();
        });
    }

    /// <summary>
    /// The profile screen: four panels, none hidden here. Navegacion and Usuarios sit on separate
    /// objects and share the same input fields, continue buttons and message texts through chained
    /// assignments.
    /// </summary>
    static void Perfiles()
    {
        Navegacion nav = Objeto("navegacion").AddComponent<Navegacion>();
        Usuarios usuarios = Objeto("usuarios").AddComponent<Usuarios>();

        nav.p_inicio = Objeto("p_inicio");
        // The method group becomes an Action bound to this nav instance, the button's only
        // listener.
        Boton("continuar", nav.p_inicio, nav.mostrarContinuar, "Continuar");
        Boton("borrar", nav.p_inicio, nav.mostrarBorrar, "Borrar");
        Boton("nuevo", nav.p_inicio, nav.mostrarCrear, "Nuevo");
        Boton("salir", nav.p_inicio, nav.salir, "Salir");

        nav.p_continuar = Objeto("p_continuar");
        nav.usuarioContinuar = Entrada("usuarioContinuar", nav.p_continuar);
        // Entrada's object carries only the InputField, so GetComponentInChildren returns the
        // empty child Text that Entrada made.
        usuarios.t_buscarUsuario = nav.usuarioContinuar.gameObject.GetComponentInChildren<Text>();
        Boton("buscar", nav.p_continuar, usuarios.buscarUsuario, "Buscar");
        // Boton returns the Button; its GameObject goes to both scripts, so either can show or
        // hide the same button.
        nav.btn_continuar1 = usuarios.btn_continuar1 = Boton("btn_continuar1", nav.p_continuar, nav.continuar, "Continuar").gameObject;
        nav.mensajeContinuar = usuarios.mensajeContinuar = Texto("mensajeContinuar", nav.p_continuar);
        Boton("volver", nav.p_continuar, nav.mostrarInicio, "Volver");

        nav.p_crear = Objeto("p_crear");
        nav.usuarioNuevo = Entrada("usuarioNuevo", nav.p_crear);
        usuarios.t_crearUsuario = nav.usuarioNuevo.gameObject.GetComponentInChildren<Text>();
        Boton("crear", nav.p_crear, usuarios.insertarUsuario, "Crear");
        nav.btn_continuar2 = usuarios.btn_continuar2 = Boton("btn_continuar2", nav.p_crear, nav.continuar, "Continuar").gameObject;
        nav.mensajeCrear = usuarios.mensajeCrear = Texto("mensajeCrear", nav.p_crear);
        // Three panels each hold a button named volver; Jugador.Buscar returns the first active
        // match, so a path such as p_crear/volver picks one.
        Boton("volver", nav.p_crear, nav.mostrarInicio, "Volver");

        nav.p_borrar = Objeto("p_borrar");
        // The object is named InputField, so commands reach it as p_borrar/InputField.
        nav.claveBorrar = Entrada("InputField", nav.p_borrar);
        Boton("borrarTodo", nav.p_borrar, usuarios.borrarUsuario, "Borrar todo");
        nav.mensajeBorrar = usuarios.mensajeBorrar = Texto("mensajeBorrar", nav.p_borrar);
        Boton("volver", nav.p_borrar, nav.mostrarInicio, "Volver");
    }

    /// <summary>
    /// Screen 1 gets siguiente, screen 2 siguiente and anterior, screen 3 anterior and jugar; only
    /// screen 1 starts active.
    /// </summary>
    static void Historia()
    {
        NavegaHistoria historia = Objeto("historia").AddComponent<NavegaHistoria>();
        historia.pantallas = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject pantalla = historia.pantallas[i] = Objeto("pantalla" + (i + 1));
            Texto("texto", pantalla, "Historia, parte " + (i + 1) + ".");
            if (i < 2) Boton("siguiente", pantalla, historia.siguiente, "Siguiente");
            if (i > 0) Boton("anterior", pantalla, historia.anterior, "Anterior");
            if (i == 2) Boton("jugar", pantalla, historia.jugar, "Jugar");
            // Motor.Objetos skips inactive screens, so their buttons cannot be found or clicked
            // until their screen is made active.
            pantalla.SetActive(i == 0);
        }
        // With no parent these buttons are roots outside the screens, so they stay reachable
        // whichever screen is active.
        Boton("inicio", null, historia.inicio, "Inicio");
        Boton("salir", null, historia.salir, "Salir");
    }

    static void Menu()
    {
        menu m = Objeto("menu").AddComponent<menu>();
        // Entry i is wired to the button under juego(i+1), so reordering this array sends a level
        // button to the wrong method.
        Action[] niveles = { m.juego1, m.juego2, m.juego3, m.juego4, m.juego5 };
        m.juegos = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            m.juegos[i] = Objeto("juego" + (i + 1));
            Boton("boton", m.juegos[i], niveles[i], "Nivel " + (i + 1));
            Imagen("estrella1", m.juegos[i], "estrella");
        }
        Boton("iniciar", null, m.iniciar, "Historia");
        Boton("salir", null, m.salir, "Salir");
    }

    static void Juego1()
    {
        juego1 juego = Objeto("juego").AddComponent<juego1>();
        // Fifty-nine buttons, palabra1 to palabra59, with no listener; passing "" rather than null
        // is what gives each an empty child Text.
        for (int i = 1; i <= 59; i++) Boton("palabra" + i, null, null, "");
        // Three lives and the clips bien and mal; the three names become both objects and fields
        // of juego1.
        Comunes(juego, 3, 2, "tiempoText", "mensajeText", "puntosText");
        juego.barraEstrellas = Imagen("barraEstrellas", null, "estrellas").gameObject;
    }

    /// <summary> Each tile sits in its slot, under the container, under "Canvas". </summary>
    static void Juego2()
    {
        // Inventario and juego2 share the Canvas object; each tile's path is
        // Canvas/slots/slotN/numeroN.
        GameObject canvas = Objeto("Canvas");
        Inventario inventario = canvas.AddComponent<Inventario>();
        canvas.AddComponent<juego2>();
        GameObject slots = Objeto("slots", canvas);
        Poner(inventario, "slots", slots.transform);
        inventario.numerosText = new Text[8];
        for (int i = 1; i <= 8; i++)
        {
            GameObject slot = Objeto("slot" + i, slots);
            slot.AddComponent<Slot>();
            // Slots sit at x = 100 to 800; the tile made next starts at its slot's position, which
            // Jugador's arrastrar uses as the drop point.
            slot.transform.position = new Vector2(100 * i, 0);
            GameObject numero = Objeto("numero" + i, slot);
            DragObejto arrastre = numero.AddComponent<DragObejto>();
            numero.AddComponent<CanvasGroup>();
            // numerosText[i - 1] is the Text under tile i, so numerosText[0] belongs to slot1.
            inventario.numerosText[i - 1] = Texto("Text", numero);
            arrastre.cruz = Imagen("cruz", numero, "cruz").gameObject;
            arrastre.visto = Imagen("visto", numero, "visto").gameObject;
        }
        inventario.botonGO = Boton("listo", canvas, inventario.verificar, "Listo").gameObject;
        // Zero lives, so no vida image, and the clips bien and mal.
        Comunes(inventario, 0, 2, "inventarioTexto", "tiempoText");
    }

    static void Juego3()
    {
        juego3 juego = Objeto("juego").AddComponent<juego3>();
        // Twenty-one buttons, pez1 to pez21, at x = 0 to 2000, matched by 21 sprites named imagen1
        // to imagen21.
        juego.objetos = Figuras("pez", 21, null);
        juego.imagenes = Sprites(21);
        juego.muestra = Imagen("muestra", null, null).gameObject;
        Comunes(juego, 3, 3, "mensaje", "PuntajeText", "tiempoText");
    }

    static void Juego4()
    {
        juego4 juego = Objeto("juego").AddComponent<juego4>();
        // Five buttons, boton1 to boton5, two lives and all three clips, with no sprite array.
        juego.objetos = Figuras("boton", 5, null);
        Comunes(juego, 2, 3, "mensaje", "PuntajeText", "tiempoText");
    }

    /// <summary> panel1 holds the objects to find, panel2 the samples to remember. </summary>
    static void Juego5()
    {
        juego5 juego = Objeto("juego").AddComponent<juego5>();
        juego.panel1 = Objeto("panel1");
        // Figuras sets each position after parenting, so ima1 to ima27 sit at x = 0 to 2600
        // whatever panel1's position.
        juego.objetos = Figuras("ima", 27, juego.panel1);
        juego.imagenes = Sprites(27);
        juego.panel2 = Objeto("panel2");
        // Range(1, 10) gives muestra1 to muestra10, images without sprites under panel2; ToArray
        // creates them now rather than on a later enumeration.
        juego.muestra = Enumerable.Range(1, 10).Select(i => Imagen("muestra" + i, juego.panel2, null).gameObject).ToArray();
        juego.tiempoMuestraText = Texto("tiempoMuestraText");
        Comunes(juego, 3, 3, "mensaje", "PuntajeText", "tiempoText");
    }

    /// <summary>
    /// What the games share: the named Texts, the lives vida1 and up, the timer bar barra, and an
    /// AudioSource with its clips.
    /// </summary>
    static void Comunes(MonoBehaviour juego, int vidas, int sonidos, params string[] textos)
    {
        // Each name is both the object's name and a field of the script; a name the script's class
        // lacks makes GetField return null and the call throw.
        foreach (string texto in textos) Poner(juego, texto, Texto(texto));
        // The lives get no field; they are only roots named vida1 up to vidaN.
        for (int i = 1; i <= vidas; i++) Imagen("vida" + i, null, "vida");
        Poner(juego, "barra", Imagen("barra", null, "barra").gameObject);
        juego.gameObject.AddComponent<AudioSource>();
        Poner(juego, "audios", Clips(sonidos));
    }

    /// <summary> Buttons with an Image each, a hundred units apart. </summary>
    static GameObject[] Figuras(string nombre, int cantidad, GameObject padre)
    {
        GameObject[] figuras = new GameObject[cantidad];
        for (int i = 0; i < cantidad; i++)
        {
            // With a null label Boton adds no child Text and with a null action no listener, so
            // each figure is a bare Button plus an Image.
            figuras[i] = Boton(nombre + (i + 1), padre, null, null).gameObject;
            figuras[i].AddComponent<Image>();
            // Set after parenting, so it is a world position: figure 3 sits at x = 200.
            figuras[i].transform.position = new Vector2(100 * i, 0);
        }
        return figuras;
    }

    static Sprite[] Sprites(int cantidad)
    {
        return Enumerable.Range(1, cantidad).Select(i => new Sprite { name = "imagen" + i }).ToArray();
    }

    static AudioClip[] Clips(int cantidad)
    {
        // Take keeps at most three: 0 gives an empty array, 2 gives bien and mal, 5 still gives
        // three.
        return new[] { "bien", "mal", "gano" }.Take(cantidad).Select(n => new AudioClip { name = n }).ToArray();
    }

    /// <summary> res1 holds the right answer; res1 to res3 are also boton1 to boton3. </summary>
    static void Preguntas<T>() where T : MonoBehaviour, new()
    {
        // T needs a parameterless constructor because AddComponent requires a Component with
        // new().
        T preguntas = Objeto("preguntas").AddComponent<T>();
        Poner(preguntas, "pregunta_text", Texto("pregunta_text"));
        // The order pairs res1 with clicCorrecto and res2 and res3 with the wrong answers; Metodo
        // throws if T has no method of that name.
        string[] respuestas = { "clicCorrecto", "clicIncorrecto1", "clicIncorrecto2" };
        for (int i = 1; i <= 3; i++)
        {
            Button boton = Boton("res" + i, null, Metodo(preguntas, respuestas[i - 1]), null);
            // res1 at y = -100, res2 at -200, res3 at -300; each answer Text made below starts at
            // its button's position.
            boton.transform.position = new Vector2(0, -100 * i);
            Poner(preguntas, "boton" + i, boton);
            Poner(preguntas, "res" + i + "_text", Texto("res" + i + "_text", boton.gameObject));
        }
        Poner(preguntas, "visto", Imagen("visto", null, "visto").gameObject);
        Poner(preguntas, "cruz", Imagen("cruz", null, "cruz").gameObject);
        preguntas.gameObject.AddComponent<AudioSource>();
        Poner(preguntas, "audios", Clips(2));
    }

    /// <summary> A quiz's result screen, with the buttons of cambioEscena. </summary>
    static void Resultado<T>() where T : MonoBehaviour, new()
    {
        // Both result screens are built active, each a Text with fixed wording, and Botones then
        // adds cambioEscena to the same scene.
        T resultado = Objeto("resultado").AddComponent<T>();
        Poner(resultado, "pantallaBien", Texto("pantallaBien", null, "Capítulo superado.").gameObject);
        Poner(resultado, "pantallaMal", Texto("pantallaMal", null, "Capítulo no superado.").gameObject);
        Botones();
    }

    /// <summary> cambioEscena with a button, named after it, for each of its public methods. </summary>
    static void Botones()
    {
        cambioEscena cambio = Objeto("cambioEscena").AddComponent<cambioEscena>();
        // DeclaredOnly keeps out inherited methods such as Invoke, GetComponent or ToString, which
        // could not become an Action; each public instance method cambioEscena declares must still
        // take no parameters and return void, or Metodo throws.
        foreach (MethodInfo metodo in typeof(cambioEscena).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            Boton(metodo.Name, null, Metodo(cambio, metodo.Name), null);
        }
    }

    /// <summary> A child sits where its parent is. </summary>
    static GameObject Objeto(string nombre, GameObject padre = null)
    {
        GameObject objeto = new GameObject(nombre);
        if (padre == null) return objeto;
        objeto.transform.SetParent(padre.transform);
        // SetParent keeps the world position at the origin, so this line is what puts the child on
        // its parent, e.g. a tile under slot3 at (300, 0).
        objeto.transform.position = padre.transform.position;
        return objeto;
    }

    static Text Texto(string nombre, GameObject padre = null, string texto = "")
    {
        Text componente = Objeto(nombre, padre).AddComponent<Text>();
        componente.text = texto;
        return componente;
    }

    static Image Imagen(string nombre, GameObject padre, string sprite)
    {
        Image imagen = Objeto(nombre, padre).AddComponent<Image>();
        // Each call makes a new Sprite, so two images asking for visto get distinct sprites that
        // share only the name.
        if (sprite != null) imagen.sprite = new Sprite { name = sprite };
        return imagen;
    }

    /// <summary> A button; with texto, a child Text that shows it. </summary>
    static Button Boton(string nombre, GameObject padre, Action alClic, string texto)
    {
        Button boton = Objeto(nombre, padre).AddComponent<Button>();
        if (alClic != null) boton.onClick.AddListener(alClic);
        // An empty string still adds a child Text; only null leaves the button without one.
        if (texto != null) Texto("Text", boton.gameObject, texto);
        return boton;
    }

    static InputField Entrada(string nombre, GameObject padre)
    {
        InputField entrada = Objeto(nombre, padre).AddComponent<InputField>();
        Texto("Text", entrada.gameObject);
        return entrada;
    }

    static Action Metodo(object objeto, string nombre)
    {
        return (Action)Delegate.CreateDelegate(typeof(Action), objeto, nombre);
    }

    /// <summary> An inspector field, public or private [SerializeField]. </summary>
    static void Poner(object objeto, string campo, object valor)
    {
        // GetField returns null for a name the type lacks, and SetValue then throws
        // NullReferenceException; private fields of a base class are not found.
        objeto.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(objeto, valor);
    }
}
