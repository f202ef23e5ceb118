/*
 * A drop slot for one sticker. It accepts only an object whose name matches its own and sends
 * every other object back to the shared album container.
 */
using UnityEngine;

public class StickersTrigger : MonoBehaviour 
{
	public int stickerNumber;
	public Collider containerCollider;
	public UIDragDropContainer container;

	void Start () 
	{
		// When DragStickers has already stored this sticker number, the slot is closed to further
		// drops.
		if (AlbumManager.stickers.prefab[stickerNumber] != null)
		{
			containerCollider.enabled = false;
		}
	}

	void OnDrop (GameObject GO) 
	{
		if (GO.name == name)
		{
			// On a matching drop, the slot is locked and its hook children are hidden.
			containerCollider.enabled = false;
			container.reparentTarget = AlbumManager.stickers.container;
			AlbumManager.stickers.CheckNewStickers ();
			NGUITools.SetActiveChildren (transform.Find ("Hook").gameObject, false);
		}
	}

	void OnDragOver (GameObject GO) 
	{
		// Children are hidden while something hovers over the slot and shown again in OnDragOut.
		NGUITools.SetActiveChildren (gameObject, false);
			
		if (GO.name != name)
		{
			container.reparentTarget = AlbumManager.stickers.container;
		}
		else
		{
			container.reparentTarget = transform;
		}
	}

	void OnDragOut (GameObject GO) 
	{
		if (GO.name != name)
		{
			container.reparentTarget = AlbumManager.stickers.container;
		}
		else
		{
			container.reparentTarget = transform;
		}
			
		NGUITools.SetActiveChildren (gameObject, true);
	}
}
