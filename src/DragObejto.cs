using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A draggable number tile. Dragging only works while the Inventario on "Canvas" has activo set, so
/// tiles stay fixed during the 5-second intro and after the answer is checked.
/// </summary>
public class DragObejto : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
 {
    public Inventario inventario;
    /// <summary>
    /// Static, so only one tile can be dragged at a time across the whole scene. It is null
    /// whenever no drag is in progress.
    /// </summary>
    public static GameObject objetoArrastrado;
    private Vector3 posicionInicial;
    public Transform padreInicial;
    public Transform padreArrastre;

    //añade los audios en la inspección
    public AudioClip[] audios;
    //añadir los elementos de la cruz y visto que estan dentro de los elementos drag en la inspector
    //como son los hijos van con su raiz por lo tanto los triangulos contienen la cruz y el visto por lo tanto
    //deben estar en la lugar del Gameobkecjt que quiere que se muestre
    public GameObject cruz;
    public GameObject visto;
    // Start is called before the first frame update
    void Start()
    {
        // The check and cross marks stay hidden until Inventario.verificar shows one of them for
        // each tile.
        visto.SetActive(false);
        cruz.SetActive(false);
        inventario = GameObject.Find("Canvas").GetComponent<Inventario>();
    }
    public void OnBeginDrag(PointerEventData eventData)
    {
        if(inventario.activo){
            objetoArrastrado = gameObject;
            posicionInicial = transform.position;
            padreInicial = transform.parent;
            // This climbs three levels above the slot, so the hierarchy must keep tile under slot
            // under a container under the root that shows tiles on top. A shallower hierarchy
            // throws here.
            padreArrastre = transform.parent.parent.parent;
            objetoArrastrado.transform.SetParent(padreArrastre);
            // Raycasts are turned off so the pointer can reach the slot underneath the tile being
            // carried.
            GetComponent<CanvasGroup>().blocksRaycasts = false;
        }
    }
    public void OnDrag(PointerEventData eventData)
    {
        if(inventario.activo && objetoArrastrado == gameObject){
            transform.position = Input.mousePosition;
        }
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        if(inventario.activo){
            objetoArrastrado = null;
            GetComponent<CanvasGroup>().blocksRaycasts = true;
            // The parent is still the drag layer only when no slot took the tile, so the tile goes
            // back to where it started.
            if(transform.parent == padreArrastre){
                transform.position = posicionInicial;
                transform.SetParent(padreInicial);
            }
        }
    }
}
