/*
 * Lets a UI slot accept a dragged tile. An empty slot takes the tile as its child, and a filled
 * slot sends its own tile to the dragged tile's starting parent before taking the new one. After
 * either move, a change notice goes up the hierarchy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Slot : MonoBehaviour, IDropHandler {

	public Inventario inventario;

	void Start(){
		inventario = GameObject.Find ("Canvas").GetComponent<Inventario> ();
	}




	/// <summary>
	/// The slot's contents is its first child, or null when it has no children.
	/// </summary>
	public GameObject item{
		

		get{
			
			if(transform.childCount > 0){
				return transform.GetChild (0).gameObject;
			}
			return null;
		}
	}

	#region IDropHandler implementation
	public void OnDrop (PointerEventData eventData)
	{

		// Drops are ignored while the inventory is inactive, or when no tile's drag began.
		if (inventario.activo && DragObejto.objetoArrastrado) {
		

			if (!item) {

				DragObejto.objetoArrastrado.transform.SetParent (transform);

			} else {

				Transform padreItem = DragObejto.objetoArrastrado.GetComponent<DragObejto> ().padreInicial;
			
				item.transform.SetParent (padreItem);
			
				DragObejto.objetoArrastrado.transform.SetParent (transform);
			
			}
		
		
			// ExecuteHierarchy starts at this slot and walks up the parents to the nearest object
			// that implements IHasChanged.
			ExecuteEvents.ExecuteHierarchy<IHasChanged> (gameObject, null, (x, y) => x.haCambiado ());
		}
	}
	#endregion
}
