using UnityEngine;

/// <summary>
/// Empty component. The second game's logic lives in Inventario.
/// </summary>
public class juego2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
