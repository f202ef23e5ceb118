/*
 * Runs one album sticker: where it sits, whether it can be dragged, and, when it comes out of a
 * pack, whether it is awarded. The key "Album{albumOrder}_Notifs_Sticker{stickerNumber}" holds its
 * state: 0 before the first copy, 1 once a copy is awarded, 2 once it has been released outside
 * the shared container. Further copies raise "Album{albumOrder}_Sticker{stickerNumber}" instead.
 * Each awarded or skipped sticker hands control back to AlbumManager.stickers.GiveSticker and then
 * destroys itself, so a pack opens one sticker at a time.
 */
using UnityEngine;

public class DragStickers : MonoBehaviour 
{
	public int stickerRank;
	public int stickerNumber;
	public int albumOrder;
	public GameObject stickerNumberMenu;
	public BoxCollider stickerCollider;
	public UILabel stickerLabel;
	public Animation stickerAnimation;

	void Awake ()
	{
		// Every sticker writes this shared field, so it ends up holding the rank of whichever
		// sticker ran Awake last.
		AlbumManager.stickers.priceMult = stickerRank;
	}

	void Start () 
	{
		Init ();
	}

	void Init () 
	{
		// If sticker has not been opened, move collider on niche
		if (PlayerPrefs.GetInt ("Album" + albumOrder + "_Notifs_Sticker" + stickerNumber) == 1)
		{
			// Moves the parent by the negated collider center. For example, a center of (10, -4)
			// gives (-10, 4), and z becomes 0 through the Vector2 to Vector3 conversion.
			transform.parent.localPosition = new Vector2 (stickerCollider.center.x * -1, stickerCollider.center.y * -1);
		}
		else
		{
			// In any state other than 1 the collider is off, so the sticker cannot be dragged.
			stickerCollider.enabled = false;
		}
		
		// if sticker is new or a sell, move collider on niche
		if (transform.parent.name == AlbumManager.stickers.newStickersParent.name)
		{
			// Stickers spawned under the new-stickers parent are unpacked at once and are never
			// draggable while there.
			stickerCollider.enabled = false;
			GiveSticker ();
		}
		else if (transform.parent.name == AlbumManager.stickers.sellStickersParent.name || transform.parent.name == AlbumManager.stickers.changeStickersParent.name)
		{
			// Sold and exchanged stickers are only shown, so the collider is turned off.
			stickerCollider.enabled = false;
			transform.parent.localPosition = new Vector2 (stickerCollider.center.x * -1, stickerCollider.center.y * -1);
		}
	}

	void OnPress (bool pressed) 
	{
		// Display sticker count	
		if (pressed)
		{
			// Pressing a sticker from another album hides the current album, sets the index one
			// below this sticker's album and calls Next.
			if (AlbumManager.stickers.albumOrder != albumOrder)
			{
				NGUITools.SetActive (AlbumManager.stickers.album[AlbumManager.stickers.albumOrder], false);
				AlbumManager.stickers.albumOrder = albumOrder-1;
				AlbumManager.stickers.Next ();
			}
			NGUITools.SetActive (AlbumManager.stickers.tutorial, false);
		}
		// Close sticker count and move it to container
		else
		{
			// Released anywhere other than under the shared container, the sticker is locked and
			// stored in prefab, where StickersTrigger.Start looks for it.
			if (transform.parent.name != AlbumManager.stickers.container.name)
			{
				NGUITools.SetActive (stickerNumberMenu, false);

				stickerCollider.enabled = false;

				// put sticker on AM have sticker to future fusion
				AlbumManager.stickers.prefab[stickerNumber] = gameObject;
		
				// State 2 means the sticker has been released outside the container.
				PlayerPrefs.SetInt ("Album" + albumOrder + "_Notifs_Sticker" + stickerNumber, 2);
			}
			else
			{
				// Show Sticker Tip
				NGUITools.SetActive (AlbumManager.stickers.tutorial, true);
			}
		}
	}

	void GiveSticker () 
	{
		transform.parent.localPosition = new Vector2 (stickerCollider.center.x * -1, stickerCollider.center.y * -1);

		Loader.albumOrder = albumOrder;

		// Random.Range with ints excludes the upper bound, so rank 2 is awarded on 1 roll in 5 (0
		// to 4) and rank 3 on 1 roll in 10. Rank 1 is always awarded, and ranks outside 1 to 3 do
		// nothing.
		switch (stickerRank)
		{
			case 1: // Common
				// A first copy reports its own rank to Rarity, and a duplicate reports 0.
				if (PlayerPrefs.GetInt ("Album" + albumOrder + "_Notifs_Sticker" + stickerNumber) == 0)
				{
					AlbumManager.stickers.Rarity (1);
				}
				else
				{
					AlbumManager.stickers.Rarity (0);
				}
				ActiveAnimation.Play (stickerAnimation, AnimationOrTween.Direction.Forward);
				SaveSticker ();
				// The 2 second delay lets the animation play before the next sticker is requested.
				Invoke ("StickersGiven", 2);
				break;
			
			case 2:
				if (Random.Range (0, 5) == 0)
				{
					if (PlayerPrefs.GetInt ("Album" + albumOrder + "_Notifs_Sticker" + stickerNumber) == 0)
					{
						AlbumManager.stickers.Rarity (2);
					}
					else
					{
						AlbumManager.stickers.Rarity (0);
					}
					ActiveAnimation.Play (stickerAnimation, AnimationOrTween.Direction.Forward);
					SaveSticker ();
					Invoke ("StickersGiven", 2);
				}
				else
				{
					// A sticker that is not awarded is neither saved nor counted, and it moves on
					// at once.
					StickersNotGiven ();
				}
				break;
			
			case 3:
				if (Random.Range (0, 10) == 0)
				{
					if (PlayerPrefs.GetInt ("Album" + albumOrder + "_Notifs_Sticker" + stickerNumber) == 0)
					{
						AlbumManager.stickers.Rarity (3);
					}
					else
					{
						AlbumManager.stickers.Rarity (0);
					}
					ActiveAnimation.Play (stickerAnimation, AnimationOrTween.Direction.Forward);
					SaveSticker ();
					Invoke ("StickersGiven", 2);
				}
				else
				{
					StickersNotGiven ();
				}
				break;
		}
	}

	void SaveSticker ()
	{
		// The first copy only flips the state from 0 to 1. Every later copy raises the duplicate
		// count.
		if (PlayerPrefs.GetInt ("Album" + albumOrder + "_Notifs_Sticker"+stickerNumber) == 0)
		{
			PlayerPrefs.SetInt ("Album" + albumOrder + "_Notifs_Sticker" + stickerNumber, 1);
		}
		else
		{
			PlayerPrefs.SetInt ("Album" + albumOrder + "_Sticker" + stickerNumber, PlayerPrefs.GetInt ("Album" + albumOrder + "_Sticker"+ stickerNumber) + 1);
		}
		AlbumManager.newStickerCount--;
		// The remaining count is saved after each sticker, so an interrupted pack keeps what is
		// left.
		PlayerPrefs.SetInt ("Stickers_Won", AlbumManager.newStickerCount);
		ParticleManager.Play ();
	}

	void StickersGiven () 
	{
		// Check new stickers in pack
		if (AlbumManager.newStickerCount > 0)
		{
			// More stickers remain, so the next one is requested.
			AlbumManager.stickers.GiveSticker ();
		}
		else
		{
			// remove particle when finish to open pack
			AlbumManager.stickers.DestroyParticle ();
			AlbumManager.stickers.CheckNewStickers ();
			// Once the pack is empty, the saved count is reset to 0 and the pack is closed.
			PlayerPrefs.SetInt ("Stickers_Won", 0);
			Loader.loader.StickerOpen ();
		}
		
		NGUITools.Destroy (gameObject);
		// The sticker is destroyed first so that its assets can be unloaded.
		Resources.UnloadUnusedAssets ();
	}

	void StickersNotGiven () 
	{
		AlbumManager.stickers.GiveSticker ();
		NGUITools.Destroy (gameObject);
	}
}
