/*
 * Runs a sticker-album screen whose state lives almost entirely in PlayerPrefs keys built from a
 * page number and a sticker index, such as "Album3_Sticker7" (owned count),
 * "Album3_Notifs_Sticker7" (pending or placed state) and "Album3_Change_Sticker7" (offered for
 * purchase). Next and Previous destroy the drawn stickers, move albumOrder with wrap-around over
 * pages 1 to album.Length-1, redraw the stickers whose Notifs key is 2 and pay a once-per-page
 * completion bonus. One temporary slot, prefab[0], is shared by the pending-sticker display, the
 * random give display, the sell browser and the change browser. The sell browser walks a two-part
 * cursor over owned counts and sells one copy at a time for coins. The change offer keeps a few
 * drawn keys (five by default), which a once-per-second countdown replaces every 9000 seconds.
 */
using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// The page roots in album and the slot arrays album1 to album20 are wired in the scene; no loop
/// below reads element 0 of album1 to album20, because every slot loop starts at 1.
/// </summary>
public class AlbumManager : MonoBehaviour
{
	/// <summary>
	/// Runs once before the first frame. The static field is set from the inspector reference
	/// stickersGO, not from this, so the two match only if the scene wires the component to itself.
	/// The countdown resumes from the saved value minus TimeCompare.timeDiff: a saved 600 and a
	/// difference of 100 give 500. A missing key reads as 0, so on a first run the first tick finds
	/// timer at 0 or below and draws a fresh change offer.
	/// </summary>
	private void Start()
	{
		AlbumManager.stickers = this.stickersGO;
		this.timer = PlayerPrefs.GetInt("Stickers_Timer") - (int)TimeCompare.timeDiff;
		// CancelInvoke removes any StickerTimer repeat already scheduled on this component, so
		// only one repeat is running. With delay 0 and rate 1, the first tick comes right away and
		// later ticks come once per second.
		base.CancelInvoke("StickerTimer");
		base.InvokeRepeating("StickerTimer", 0f, 1f);
	}

	/// <summary>
	/// Prepares the album screen each time it is opened. It restores whether a change offer was
	/// already drawn and loads the count of won stickers. It then shows a page and either shows the
	/// reward object (count above 0) or looks for one pending sticker to present. albumOrder is 0
	/// only before a page has been shown.
	/// </summary>
	public void Init()
	{
		// Only the exact value 1 counts as set; a missing key reads as 0, so the next
		// InitChangeStickers draws a new offer instead of rebuilding one.
		if (PlayerPrefs.GetInt("StickersChanged_IsInit") == 1)
		{
			this.isStickerChangeInit = true;
		}
		else
		{
			this.isStickerChangeInit = false;
		}
		AlbumManager.newStickerCount = PlayerPrefs.GetInt("Stickers_Won");
		if (this.albumOrder == 0)
		{
			// Page 0 needs Next, not CheckStickers: Next hides element 0 of album, moves to page
			// 1, writes the page label and shows the page. Later Init calls keep the page the
			// player left and only redraw its stickers.
			this.Next();
		}
		else
		{
			this.CheckStickers();
		}
		if (AlbumManager.newStickerCount > 0)
		{
			// While won stickers are waiting, the reward object is shown and the pending-sticker
			// scan is skipped. CheckNewStickers runs only when the won count is 0.
			NGUITools.SetActive(this.reward, true);
		}
		else
		{
			NGUITools.SetActive(this.reward, false);
			this.CheckNewStickers();
		}
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Moves to the next page and wraps from the last page back to page 1. With album.Length 21,
	/// page 20 gives 21 after the clamp, which is &gt;= 21, so albumOrder becomes 1 and the label
	/// reads "1/20". From the initial 0 the step gives 1 directly. Element 0 of album is only ever
	/// hidden here, on the first call, and this method never shows it again.
	/// </summary>
	public void Next()
	{
		// Destroy must run before albumOrder changes. CheckStickers reuses prefab[m] on every page
		// and skips any index that is still non-null, so instances left from the old page would
		// stop the new page's stickers from being drawn.
		this.Destroy();
		NGUITools.SetActive(this.album[this.albumOrder], false);
		this.albumOrder = Mathf.Clamp(this.albumOrder + 1, 0, this.album.Length);
		if (this.albumOrder >= this.album.Length)
		{
			this.albumOrder = 1;
		}
		// The counter shows pages 1 to album.Length-1, so element 0 is left out of the total.
		this.albumIndex.text = this.albumOrder.ToString() + "/" + (this.album.Length - 1).ToString();
		// The completion check is skipped while the static won-sticker count is above 0, so no
		// bonus can be paid while that count is still pending.
		if (AlbumManager.newStickerCount == 0)
		{
			this.CheckAlbumBonus();
		}
		// ShowBonus runs again after CheckAlbumBonus because GiveBonus may have just set the
		// page's Bonus key to 1. This second call then finds 1 and hides bonusMenu; without it the
		// panel would keep the state from before the payment.
		this.CheckStickers();
		this.ShowBonus();
		// Every bonus label shows the same amount, so albumBonus needs an entry for each page
		// index up to album.Length-1.
		for (int i = 0; i < this.bonus.Length; i++)
		{
			this.bonus[i].text = "+" + this.albumBonus[this.albumOrder].ToString();
		}
		NGUITools.SetActive(this.album[this.albumOrder], true);
	}

	/// <summary>
	/// Mirror of Next that wraps from page 1 to the last page. With album.Length 21, page 1 gives 0
	/// after the clamp, which is &lt;= 0, so albumOrder becomes 20 and the label reads "20/20".
	/// Starting from the initial 0 also lands on page 20.
	/// </summary>
	public void Previous()
	{
		this.Destroy();
		NGUITools.SetActive(this.album[this.albumOrder], false);
		this.albumOrder = Mathf.Clamp(this.albumOrder - 1, 0, this.album.Length);
		if (this.albumOrder <= 0)
		{
			this.albumOrder = this.album.Length - 1;
		}
		this.albumIndex.text = this.albumOrder.ToString() + "/" + (this.album.Length - 1).ToString();
		if (AlbumManager.newStickerCount == 0)
		{
			this.CheckAlbumBonus();
		}
		this.CheckStickers();
		this.ShowBonus();
		for (int i = 0; i < this.bonus.Length; i++)
		{
			this.bonus[i].text = "+" + this.albumBonus[this.albumOrder].ToString();
		}
		NGUITools.SetActive(this.album[this.albumOrder], true);
	}

	/// <summary>
	/// Removes the sticker instances drawn on the current page. It walks every prefab index from 1,
	/// not just the page's slot count, and leaves index 0, the temporary slot, alone. Setting the
	/// entries to null is what lets CheckStickers create them again on the next page.
	/// </summary>
	public void Destroy()
	{
		for (int i = 1; i < this.prefab.Length; i++)
		{
			NGUITools.Destroy(this.prefab[i]);
			this.prefab[i] = null;
		}
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Draws each sticker of the current page whose Notifs key equals 2 and that has no instance
	/// yet. Calling it twice without a page change adds nothing the second time, because the filled
	/// prefab entries are skipped. Page 0, or any page above 20, matches no case and draws nothing.
	/// </summary>
	public void CheckStickers()
	{
		// Loader.albumOrder is not overwritten with page 0, so Loader keeps the last real page
		// number it was given.
		if (this.albumOrder != 0)
		{
			Loader.albumOrder = this.albumOrder;
		}
		// The twenty cases differ only in the slot array they read. The page number picks the
		// PlayerPrefs key and the resource path, and the array picks the parent slot and the loop
		// bound.
		switch (this.albumOrder)
		{
		case 1:
			// Slot m of the page's array holds the sticker with index m. The array length must not
			// exceed prefab.Length (79), because prefab[m] is indexed with the same m.
			for (int sticker = 1; sticker < this.album1.Length; sticker++)
			{
				// Each sticker of the page uses prefab[sticker]. The resource path
				// "Stickers/AlbumN_StickerM" must exist and must contain both named children, or
				// Find returns null and the call throws.
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album1[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album1[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		// Same steps as page 1 for page 2; cases 3 to 20 repeat them with their own slot arrays.
		case 2:
			for (int sticker = 1; sticker < this.album2.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album2[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album2[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 3:
			for (int sticker = 1; sticker < this.album3.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album3[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album3[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 4:
			for (int sticker = 1; sticker < this.album4.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album4[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album4[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 5:
			for (int sticker = 1; sticker < this.album5.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album5[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album5[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 6:
			for (int sticker = 1; sticker < this.album6.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album6[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album6[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 7:
			for (int sticker = 1; sticker < this.album7.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album7[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album7[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 8:
			for (int sticker = 1; sticker < this.album8.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album8[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album8[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 9:
			for (int sticker = 1; sticker < this.album9.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album9[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album9[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 10:
			for (int sticker = 1; sticker < this.album10.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album10[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album10[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 11:
			for (int sticker = 1; sticker < this.album11.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album11[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album11[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 12:
			for (int sticker = 1; sticker < this.album12.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album12[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album12[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 13:
			for (int sticker = 1; sticker < this.album13.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album13[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album13[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 14:
			for (int sticker = 1; sticker < this.album14.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album14[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album14[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 15:
			for (int sticker = 1; sticker < this.album15.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album15[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album15[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 16:
			for (int sticker = 1; sticker < this.album16.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album16[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album16[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 17:
			for (int sticker = 1; sticker < this.album17.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album17[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album17[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 18:
			for (int sticker = 1; sticker < this.album18.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album18[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album18[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 19:
			for (int sticker = 1; sticker < this.album19.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album19[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album19[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		case 20:
			for (int sticker = 1; sticker < this.album20.Length; sticker++)
			{
				if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2 && this.prefab[sticker] == null)
				{
					this.prefab[sticker] = NGUITools.AddChild(this.album20[sticker], Resources.Load("Stickers/Album" + this.albumOrder + "_Sticker" + sticker) as GameObject);
					NGUITools.SetActive(this.prefab[sticker].transform.Find("Menu - Number").gameObject, false);
					NGUITools.SetActive(this.album20[sticker].transform.Find("Hook").gameObject, false);
				}
			}
			break;
		}
	}

	/// <summary>
	/// Presents at most one pending sticker: the first whose Notifs key equals 1, in page order and
	/// then index order. The container must have no children, so a second call cannot stack another
	/// copy while one is still shown. If no key equals 1, the screen is left unchanged.
	/// </summary>
	public void CheckNewStickers()
	{
		if (this.container.childCount == 0)
		{
			// The current page's bonus check runs before the scan, whether or not a pending
			// sticker is then found.
			this.CheckAlbumBonus();
			for (int i = 1; i < this.album.Length; i++)
			{
				switch (i)
				{
				case 1:
					for (int sticker = 1; sticker < this.album1.Length; sticker++)
					{
						// A value of 1 is the state ChangeStickers sets for a sticker whose Notifs
						// key was 0. A value of 2 is the state CheckStickers draws on the page.
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							// The instance goes into prefab[0], the slot that
							// DestroyTemporaryStickers clears, and the return ends both loops at
							// the first match. For example, if no page-1 key is 1 but
							// Album2_Notifs_Sticker4 is 1, the scan passes all of page 1 and shows
							// Album2_Sticker4.
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 2:
					for (int sticker = 1; sticker < this.album2.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 3:
					for (int sticker = 1; sticker < this.album3.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 4:
					for (int sticker = 1; sticker < this.album4.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 5:
					for (int sticker = 1; sticker < this.album5.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 6:
					for (int sticker = 1; sticker < this.album6.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 7:
					for (int sticker = 1; sticker < this.album7.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 8:
					for (int sticker = 1; sticker < this.album8.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 9:
					for (int sticker = 1; sticker < this.album9.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 10:
					for (int sticker = 1; sticker < this.album10.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 11:
					for (int sticker = 1; sticker < this.album11.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 12:
					for (int sticker = 1; sticker < this.album12.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 13:
					for (int sticker = 1; sticker < this.album13.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 14:
					for (int sticker = 1; sticker < this.album14.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 15:
					for (int sticker = 1; sticker < this.album15.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 16:
					for (int sticker = 1; sticker < this.album16.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 17:
					for (int sticker = 1; sticker < this.album17.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 18:
					for (int sticker = 1; sticker < this.album18.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 19:
					for (int sticker = 1; sticker < this.album19.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				case 20:
					for (int sticker = 1; sticker < this.album20.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album" + i + "_Notifs_Sticker" + sticker) == 1)
						{
							this.prefab[0] = NGUITools.AddChild(this.container.gameObject, Resources.Load("Stickers/Album" + i + "_Sticker" + sticker) as GameObject);
							NGUITools.SetActive(this.tutorial, true);
							return;
						}
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Styles the rarity label for rarity 0 to 3 and plays a matching sound, so rarityName needs at
	/// least four entries. Any other value matches no case: the label keeps its earlier text and
	/// colours and no sound plays.
	/// </summary>
	public void Rarity(int rarity)
	{
		switch (rarity)
		{
		case 0:
			this.rarityLabel.text = this.rarityName[0];
			this.rarityLabel.gradientBottom = Color.grey;
			this.rarityLabel.gradientTop = Color.white;
			Sound.sound.Gift();
			break;
		case 1:
			this.rarityLabel.text = this.rarityName[1];
			this.rarityLabel.gradientBottom = Color.cyan;
			this.rarityLabel.gradientTop = Color.white;
			Sound.sound.Gift();
			break;
		case 2:
			this.rarityLabel.text = this.rarityName[2];
			this.rarityLabel.gradientBottom = Color.cyan;
			this.rarityLabel.gradientTop = Color.yellow;
			Sound.sound.IAPPurchase();
			break;
		case 3:
			this.rarityLabel.text = this.rarityName[3];
			this.rarityLabel.gradientBottom = Color.red;
			this.rarityLabel.gradientTop = Color.yellow;
			Sound.sound.Bonus();
			break;
		}
		// The label animation plays forward for every call, including rarity values that matched
		// no case.
		ActiveAnimation.Play(this.rarityAnimation, AnimationOrTween.Direction.Forward);
	}

	/// <summary>
	/// Shows a random sticker under newStickersParent together with the explosion particle, unless
	/// StopGiveSticker has paused this. It only creates a display copy in prefab[0]; no PlayerPrefs
	/// key is written here.
	/// </summary>
	public void GiveSticker()
	{
		if (!this.isStickersStopped)
		{
			// The particle is loaded before the sticker and stays until DestroyParticle, so
			// repeated gives reuse the same particle.
			this.LoadParticle();
			// Random.Range with int arguments excludes the upper bound, so the page is 1 to 20,
			// each with chance 1/20. The index is 1 to length-1 of that page's array. Because the
			// page is picked first, a sticker's odds depend on its page size: with 5 stickers
			// (array length 6) each has 1/20 × 1/5 = 1/100, and with 10 stickers each has 1/200.
			switch (UnityEngine.Random.Range(1, 21))
			{
			case 1:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album1_Sticker" + UnityEngine.Random.Range(1, this.album1.Length)) as GameObject);
				break;
			case 2:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album2_Sticker" + UnityEngine.Random.Range(1, this.album2.Length)) as GameObject);
				break;
			case 3:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album3_Sticker" + UnityEngine.Random.Range(1, this.album3.Length)) as GameObject);
				break;
			case 4:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album4_Sticker" + UnityEngine.Random.Range(1, this.album4.Length)) as GameObject);
				break;
			case 5:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album5_Sticker" + UnityEngine.Random.Range(1, this.album5.Length)) as GameObject);
				break;
			case 6:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album6_Sticker" + UnityEngine.Random.Range(1, this.album6.Length)) as GameObject);
				break;
			case 7:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album7_Sticker" + UnityEngine.Random.Range(1, this.album7.Length)) as GameObject);
				break;
			case 8:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album8_Sticker" + UnityEngine.Random.Range(1, this.album8.Length)) as GameObject);
				break;
			case 9:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album9_Sticker" + UnityEngine.Random.Range(1, this.album9.Length)) as GameObject);
				break;
			case 10:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album10_Sticker" + UnityEngine.Random.Range(1, this.album10.Length)) as GameObject);
				break;
			case 11:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album11_Sticker" + UnityEngine.Random.Range(1, this.album11.Length)) as GameObject);
				break;
			case 12:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album12_Sticker" + UnityEngine.Random.Range(1, this.album12.Length)) as GameObject);
				break;
			case 13:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album13_Sticker" + UnityEngine.Random.Range(1, this.album13.Length)) as GameObject);
				break;
			case 14:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album14_Sticker" + UnityEngine.Random.Range(1, this.album14.Length)) as GameObject);
				break;
			case 15:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album15_Sticker" + UnityEngine.Random.Range(1, this.album15.Length)) as GameObject);
				break;
			case 16:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album16_Sticker" + UnityEngine.Random.Range(1, this.album16.Length)) as GameObject);
				break;
			case 17:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album17_Sticker" + UnityEngine.Random.Range(1, this.album17.Length)) as GameObject);
				break;
			case 18:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album18_Sticker" + UnityEngine.Random.Range(1, this.album18.Length)) as GameObject);
				break;
			case 19:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album19_Sticker" + UnityEngine.Random.Range(1, this.album19.Length)) as GameObject);
				break;
			case 20:
				this.prefab[0] = NGUITools.AddChild(this.newStickersParent, Resources.Load("Stickers/Album20_Sticker" + UnityEngine.Random.Range(1, this.album20.Length)) as GameObject);
				break;
			}
		}
	}

	/// <summary>
	/// Clears prefab[0], the temporary slot shared by the pending, give, sell and change displays.
	/// The sell and change browsers call it before they load their next sticker, so only one of
	/// their instances exists at a time.
	/// </summary>
	public void DestroyTemporaryStickers()
	{
		NGUITools.Destroy(this.prefab[0]);
		this.prefab[0] = null;
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Pausing removes the current temporary sticker and the particle, then blocks GiveSticker
	/// until RestartGiveSticker clears the flag.
	/// </summary>
	public void StopGiveSticker()
	{
		this.DestroyTemporaryStickers();
		this.DestroyParticle();
		this.isStickersStopped = true;
	}

	public void RestartGiveSticker()
	{
		this.isStickersStopped = false;
	}

	/// <summary>
	/// Creates the explosion particle once and then reuses it. The null check keeps repeated
	/// GiveSticker calls from adding copies, and DestroyParticle resets the field so the next call
	/// builds a new one.
	/// </summary>
	public void LoadParticle()
	{
		if (this.particle == null)
		{
			this.particle = NGUITools.AddChild(this.particleParent, Resources.Load("Particles/Particle - Explosion") as GameObject);
		}
	}

	public void DestroyParticle()
	{
		NGUITools.Destroy(this.particle);
		this.particle = null;
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Pays a page's completion bonus the first time every sticker on it has a Notifs key of 2. The
	/// page's Bonus key must be 0; GiveBonus sets it to 1, so this method pays each page at most
	/// once. Page 0 and pages above 20 reach the default case and return without a check.
	/// </summary>
	public void CheckAlbumBonus()
	{
		// ShowBonus runs first so bonusMenu and the mission reward menus match the current page
		// even when no bonus is paid. It also sets MissionsManager.rewardLink before GiveBonus can
		// run.
		this.ShowBonus();
		switch (this.albumOrder)
		{
		case 1:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				// isAlbumCompleted ends true only if the loop finishes without reading a value
				// other than 2; the first other value sets it false and breaks. The field is false
				// on entry, because its default is false and every path here leaves it false. So a
				// page whose array holds only element 0 never counts as complete. For example,
				// values 2, 2, 1 for stickers 1 to 3 stop at 3 with false, while 2, 2, 2 end true
				// and pay.
				for (int sticker = 1; sticker < this.album1.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 2:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album2.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 3:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album3.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 4:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album4.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 5:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album5.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 6:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album6.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 7:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album7.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 8:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album8.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 9:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album9.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 10:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album10.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 11:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album11.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 12:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album12.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 13:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album13.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 14:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album14.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 15:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album15.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 16:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album16.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 17:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album17.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 18:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album18.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 19:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album19.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		case 20:
			if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Bonus") == 0)
			{
				for (int sticker = 1; sticker < this.album20.Length; sticker++)
				{
					if (PlayerPrefs.GetInt("Album" + this.albumOrder + "_Notifs_Sticker" + sticker) == 2)
					{
						this.isAlbumCompleted = true;
					}
					else
					{
						this.isAlbumCompleted = false;
						break;
					}
				}
				if (this.isAlbumCompleted)
				{
					this.GiveBonus();
					return;
				}
			}
			break;
		// Next and Previous set albumOrder to a page of 1 or more before calling here, so page 0
		// reaches this case only through a direct call while albumOrder is still 0.
		default:
			return;
		}
	}

	/// <summary>
	/// Pays the completion reward of the current page. It gives a linked mission reward when
	/// missionStickerLink is non-zero for the page and credits albumBonus[albumOrder] diamonds at
	/// once through Loader. Setting the Bonus key to 1 is what stops CheckAlbumBonus and ShowBonus
	/// from offering this page again.
	/// </summary>
	private void GiveBonus()
	{
		Sound.sound.Bonus();
		// missionStickerLink is indexed by page number, so it needs an entry for every page up to
		// album.Length-1. When missionStickerRewardMenu is not empty, ShowBonus has already
		// pointed MissionsManager.rewardLink at this page's link.
		if (MissionsManager.missionsManager.missionStickerLink[this.albumOrder] != 0)
		{
			MissionsManager.missionsManager.GiveMissionReward();
		}
		this.isAlbumCompleted = false;
		Loader.diamondsAdd = this.albumBonus[this.albumOrder];
		Loader.DiamondsImmediate();
		// The key is written before the animation starts. The ShowBonus call that follows in Next
		// and Previous then finds 1 and hides bonusMenu.
		PlayerPrefs.SetInt("Album" + this.albumOrder + "_Bonus", 1);
		ActiveAnimation.Play(this.bonusMenuAnimation, "Sticker_Bonus", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
	}

	/// <summary>
	/// Shows the bonus panel while a page's bonus is unpaid and hides it once the Bonus key is 1.
	/// Each mission reward menu is shown with localized reward text when the page has a non-zero
	/// mission link. The menus and missionsStickerRewardLabel are read with the same index, so the
	/// label array must be at least as long as the menu array.
	/// </summary>
	private void ShowBonus()
	{
		if (PlayerPrefs.GetInt("Album" + this.albumOrder.ToString() + "_Bonus") == 1)
		{
			NGUITools.SetActive(this.bonusMenu, false);
			return;
		}
		NGUITools.SetActive(this.bonusMenu, true);
		for (int i = 0; i < this.missionStickerRewardMenu.Length; i++)
		{
			if (MissionsManager.missionsManager.missionStickerLink[this.albumOrder] != 0)
			{
				// This writes shared MissionsManager state: rewardLink takes the page's link, and
				// the label text is looked up with that value. For example, page 4 with link 7
				// sets rewardLink to 7 and shows missionsRewardLabel[7].
				MissionsManager.missionsManager.rewardLink = MissionsManager.missionsManager.missionStickerLink[this.albumOrder];
				NGUITools.SetActive(this.missionStickerRewardMenu[i], true);
				this.missionsStickerRewardLabel[i].text = Localization.Get(MissionsManager.missionsManager.missionsRewardLabel[MissionsManager.missionsManager.rewardLink], true);
			}
			else
			{
				NGUITools.SetActive(this.missionStickerRewardMenu[i], false);
			}
		}
	}

	/// <summary>
	/// Resets the sell cursor to page 1, index 0 and opens the sell panels. It shows no sticker
	/// itself, so NextSellStickers or PreviousSellStickers must follow to load one. Setting
	/// isDuplicateExist to false marks that nothing has been found yet in this session.
	/// </summary>
	public void InitSellStickers()
	{
		// Index 0 is the first index scanned on page 1, and NextSellStickers reads it as an
		// ordinary key, "Album1_Sticker0".
		this.duplicateOrder = 0;
		this.albumDuplicateOrder = 1;
		this.isDuplicateExist = false;
		NGUITools.SetActive(this.sellStickersMenu, true);
		NGUITools.SetActive(this.duplicateMenu, true);
		// noDuplicate is enabled again only when a scan ends without finding any sticker with a
		// count above 0.
		this.noDuplicate.enabled = false;
	}

	/// <summary>
	/// Finds the next sticker whose "AlbumN_StickerM" count is above 0, scanning forward from the
	/// cursor (albumDuplicateOrder, duplicateOrder). It shows that sticker in prefab[0] with its
	/// count and price. isDuplicateExist carries over between calls, so once any sticker has been
	/// found, reaching the end restarts from page 1. Recursion is at most one level deep: the
	/// restart clears the flag, and the retry recurses only when the flag is true, which needs a
	/// find, and a find returns first.
	/// </summary>
	public void NextSellStickers()
	{
		this.DestroyTemporaryStickers();
		for (int i = this.albumDuplicateOrder; i < this.album.Length; i++)
		{
			switch (i)
			{
			case 1:
				for (int sticker = this.duplicateOrder; sticker < this.album1.Length; sticker++)
				{
					// Index length-1 marks the end of the page. Reaching it moves the cursor to
					// index 0 of the next page, and the loop then stops because the next index
					// equals the array length. Indexes from the cursor up to length-2 are checked,
					// including index 0 after a page change.
					if (sticker >= this.album1.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album1_Sticker" + sticker) > 0)
					{
						// Saving sticker + 1 makes the next call resume after the sticker now shown, not
						// on it.
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						// The count label doubles as state: SellStickers parses it back to learn
						// how many copies are left.
						this.duplicateCount.text = PlayerPrefs.GetInt("Album1_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album1_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 2:
				// Pages 2 to 20 repeat the same forward scan, each with its own array length.
				for (int sticker = this.duplicateOrder; sticker < this.album2.Length; sticker++)
				{
					if (sticker >= this.album2.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album2_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album2_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album2_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 3:
				for (int sticker = this.duplicateOrder; sticker < this.album3.Length; sticker++)
				{
					if (sticker >= this.album3.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album3_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album3_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album3_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 4:
				for (int sticker = this.duplicateOrder; sticker < this.album4.Length; sticker++)
				{
					if (sticker >= this.album4.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album4_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album4_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album4_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 5:
				for (int sticker = this.duplicateOrder; sticker < this.album5.Length; sticker++)
				{
					if (sticker >= this.album5.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album5_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album5_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album5_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 6:
				for (int sticker = this.duplicateOrder; sticker < this.album6.Length; sticker++)
				{
					if (sticker >= this.album6.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album6_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album6_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album6_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 7:
				for (int sticker = this.duplicateOrder; sticker < this.album7.Length; sticker++)
				{
					if (sticker >= this.album7.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album7_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album7_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album7_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 8:
				for (int sticker = this.duplicateOrder; sticker < this.album8.Length; sticker++)
				{
					if (sticker >= this.album8.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album8_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album8_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album8_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 9:
				for (int sticker = this.duplicateOrder; sticker < this.album9.Length; sticker++)
				{
					if (sticker >= this.album9.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album9_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album9_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album9_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 10:
				for (int sticker = this.duplicateOrder; sticker < this.album10.Length; sticker++)
				{
					if (sticker >= this.album10.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album10_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album10_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album10_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 11:
				for (int sticker = this.duplicateOrder; sticker < this.album11.Length; sticker++)
				{
					if (sticker >= this.album11.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album11_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album11_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album11_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 12:
				for (int sticker = this.duplicateOrder; sticker < this.album12.Length; sticker++)
				{
					if (sticker >= this.album12.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album12_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album12_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album12_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 13:
				for (int sticker = this.duplicateOrder; sticker < this.album13.Length; sticker++)
				{
					if (sticker >= this.album13.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album13_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album13_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album13_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 14:
				for (int sticker = this.duplicateOrder; sticker < this.album14.Length; sticker++)
				{
					if (sticker >= this.album14.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album14_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album14_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album14_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 15:
				for (int sticker = this.duplicateOrder; sticker < this.album15.Length; sticker++)
				{
					if (sticker >= this.album15.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album15_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album15_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album15_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 16:
				for (int sticker = this.duplicateOrder; sticker < this.album16.Length; sticker++)
				{
					if (sticker >= this.album16.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album16_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album16_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album16_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 17:
				for (int sticker = this.duplicateOrder; sticker < this.album17.Length; sticker++)
				{
					if (sticker >= this.album17.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album17_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album17_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album17_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 18:
				for (int sticker = this.duplicateOrder; sticker < this.album18.Length; sticker++)
				{
					if (sticker >= this.album18.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album18_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album18_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album18_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 19:
				for (int sticker = this.duplicateOrder; sticker < this.album19.Length; sticker++)
				{
					if (sticker >= this.album19.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album19_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album19_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album19_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 20:
				for (int sticker = this.duplicateOrder; sticker < this.album20.Length; sticker++)
				{
					if (sticker >= this.album20.Length - 1)
					{
						this.duplicateOrder = 0;
						this.albumDuplicateOrder++;
					}
					else if (PlayerPrefs.GetInt("Album20_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker + 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album20_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album20_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			}
		}
		// Reaching this point means this call found nothing. With album.Length 21 the test is
		// albumDuplicateOrder >= 20, and finishing page 20 leaves it at 21. Trace: only
		// Album1_Sticker3 has a count above 0. The first call shows it and leaves the cursor at
		// index 4. The next call scans the rest of page 1 and pages 2 to 20 and finds nothing, but
		// the flag is still true, so it restarts at page 1, index 0 and shows sticker 3 again.
		if (this.albumDuplicateOrder >= this.album.Length - 1 && this.isDuplicateExist)
		{
			this.albumDuplicateOrder = 1;
			this.duplicateOrder = 0;
			this.isDuplicateExist = false;
			this.NextSellStickers();
			return;
		}
		// This path runs only when an earlier call found a sticker but the page cursor ended below
		// album.Length-1. The panels stay open and the flag is cleared.
		if (this.isDuplicateExist)
		{
			NGUITools.SetActive(this.sellStickersMenu, true);
			NGUITools.SetActive(this.duplicateMenu, true);
			this.isDuplicateExist = false;
			this.noDuplicate.enabled = false;
			return;
		}
		// Nothing has been found since the last reset, so the panels close and the noDuplicate
		// label shows.
		NGUITools.SetActive(this.sellStickersMenu, false);
		NGUITools.SetActive(this.duplicateMenu, false);
		this.isDuplicateExist = false;
		this.noDuplicate.enabled = true;
	}

	/// <summary>
	/// Backward version of NextSellStickers over the same shared cursor. It scans down from
	/// (albumDuplicateOrder, duplicateOrder), shows the first sticker with a count above 0 and
	/// leaves the cursor one below it. Next leaves the cursor one past the shown sticker, so a
	/// Previous right after a Next that showed index 3 starts its scan at index 4. Reaching page 1
	/// with the flag still set wraps to the last page, again with at most one level of recursion.
	/// </summary>
	public void PreviousSellStickers()
	{
		this.DestroyTemporaryStickers();
		for (int i = this.albumDuplicateOrder; i > 0; i--)
		{
			switch (i)
			{
			case 1:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					// Index 0 ends the page in this direction and is itself never checked. The
					// cursor moves to the last index of the page before (album20 for page 1,
					// matching the wrap below), and albumDuplicateOrder drops by one.
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album20.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album1_Sticker" + sticker) > 0)
					{
						// sticker - 1 moves the cursor below the shown sticker, so the next
						// backward call does not show it again.
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album1_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album1_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 2:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album1.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album2_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album2_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album2_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 3:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album2.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album3_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album3_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album3_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 4:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album3.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album4_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album4_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album4_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 5:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album4.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album5_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album5_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album5_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 6:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album5.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album6_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album6_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album6_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 7:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album6.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album7_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album7_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album7_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 8:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album7.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album8_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album8_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album8_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 9:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album8.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album9_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album9_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album9_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 10:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album9.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album10_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album10_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album10_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 11:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album10.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album11_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album11_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album11_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 12:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album11.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album12_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album12_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album12_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 13:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album12.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album13_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album13_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album13_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 14:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album13.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album14_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album14_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album14_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 15:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album14.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album15_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album15_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album15_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 16:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album15.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album16_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album16_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album16_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 17:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album16.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album17_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album17_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album17_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 18:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album17.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album18_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album18_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album18_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 19:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album18.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album19_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album19_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album19_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			case 20:
				for (int sticker = this.duplicateOrder; sticker >= 0; sticker--)
				{
					if (sticker <= 0)
					{
						this.duplicateOrder = this.album19.Length - 1;
						this.albumDuplicateOrder--;
					}
					else if (PlayerPrefs.GetInt("Album20_Sticker" + sticker) > 0)
					{
						this.duplicateOrder = sticker - 1;
						this.isDuplicateExist = true;
						this.duplicateCount.text = PlayerPrefs.GetInt("Album20_Sticker" + sticker).ToString();
						this.prefab[0] = NGUITools.AddChild(this.sellStickersParent, Resources.Load("Stickers/Album20_Sticker" + sticker) as GameObject);
						this.GetDuplicatePrice();
						return;
					}
				}
				break;
			}
		}
		// This call found nothing. Finishing page 1 leaves albumDuplicateOrder at 0, which meets
		// the <= 1 test. If an earlier call found something, the scan restarts from page
		// album.Length-1 at the last index of album20.
		if (this.albumDuplicateOrder <= 1 && this.isDuplicateExist)
		{
			this.albumDuplicateOrder = this.album.Length - 1;
			this.duplicateOrder = this.album20.Length - 1;
			this.isDuplicateExist = false;
			this.PreviousSellStickers();
			return;
		}
		// An earlier find with the page cursor still above 1 keeps the panels open and clears the
		// flag.
		if (this.isDuplicateExist)
		{
			NGUITools.SetActive(this.sellStickersMenu, true);
			NGUITools.SetActive(this.duplicateMenu, true);
			this.isDuplicateExist = false;
			this.noDuplicate.enabled = false;
			return;
		}
		// Nothing has been found since the last reset, so the panels close and noDuplicate shows,
		// as at the end of NextSellStickers.
		NGUITools.SetActive(this.sellStickersMenu, false);
		NGUITools.SetActive(this.duplicateMenu, false);
		this.isDuplicateExist = false;
		this.noDuplicate.enabled = true;
	}

	/// <summary>
	/// One copy sells for 5 × priceMult coins; with priceMult 3 the label reads "+15". SellStickers
	/// pays the same product, so the two must change together.
	/// </summary>
	private void GetDuplicatePrice()
	{
		this.duplicatePrice.text = "+" + (5 * this.priceMult).ToString();
	}

	/// <summary>
	/// Sells one copy of the sticker shown in prefab[0]. The PlayerPrefs key is the instance's
	/// name, so the instance must be named exactly like its "AlbumN_StickerM" key, and the count
	/// comes from parsing the duplicateCount label, which must hold a whole number. Trace: label
	/// "3" writes 2 and shows "2"; label "1" writes 0 and moves on. Both cases add 5 × priceMult
	/// coins.
	/// </summary>
	public void SellStickers()
	{
		PlayerPrefs.SetInt(this.prefab[0].name, int.Parse(this.duplicateCount.text) - 1);
		if (int.Parse(this.duplicateCount.text) - 1 > 0)
		{
			this.duplicateCount.text = (int.Parse(this.duplicateCount.text) - 1).ToString();
		}
		else
		{
			// The cursor restarts at page 1, index 1 with the flag cleared. The sold-out sticker
			// now has a count of 0 and is no longer listed; if nothing else has a count above 0,
			// the panels close and noDuplicate shows.
			this.albumDuplicateOrder = 1;
			this.duplicateOrder = 1;
			this.isDuplicateExist = false;
			this.NextSellStickers();
		}
		// The particle here comes from Loader's instance, not from this class's LoadParticle.
		Loader.loader.LoadParticle();
		Loader.coinsAdd = 5 * this.priceMult;
		Loader.CoinsImmediate();
	}

	/// <summary>
	/// Fills the change offer. On a first run (flag false) it draws random stickers, sets each
	/// one's "AlbumN_Change_StickerM" key to 1 and stores that key in the first free slot of
	/// randomChangeStickers. It then saves StickersChanged_IsInit so later runs rebuild instead of
	/// drawing again. On later runs it rebuilds the slots from every change key equal to 1, in page
	/// order and then index order. Both paths end with CheckMoney on the current price label.
	/// </summary>
	public void InitChangeStickers()
	{
		if (!this.isStickerChangeInit)
		{
			// Five draws, each with a page from 1 to album.Length-1 and an index from 1 to that
			// page's array length-1; a page above 20 matches no case and that draw adds nothing.
			// The same sticker can be drawn twice, filling two slots with one key while its
			// PlayerPrefs key is set once. A draw with no free slot left still sets the key but
			// stores nothing.
			for (int i = 0; i < 5; i++)
			{
				switch (UnityEngine.Random.Range(1, this.album.Length))
				{
				case 1:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album1.Length);
					PlayerPrefs.SetInt("Album1_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						// A slot counts as free only when it equals string.Empty; ChangeStickers
						// and StickerTimer free a slot by writing that value back.
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album1_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 2:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album2.Length);
					PlayerPrefs.SetInt("Album2_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album2_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 3:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album3.Length);
					PlayerPrefs.SetInt("Album3_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album3_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 4:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album4.Length);
					PlayerPrefs.SetInt("Album4_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album4_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 5:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album5.Length);
					PlayerPrefs.SetInt("Album5_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album5_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 6:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album6.Length);
					PlayerPrefs.SetInt("Album6_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album6_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 7:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album7.Length);
					PlayerPrefs.SetInt("Album7_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album7_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 8:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album8.Length);
					PlayerPrefs.SetInt("Album8_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album8_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 9:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album9.Length);
					PlayerPrefs.SetInt("Album9_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album9_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 10:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album10.Length);
					PlayerPrefs.SetInt("Album10_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album10_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 11:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album11.Length);
					PlayerPrefs.SetInt("Album11_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album11_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 12:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album12.Length);
					PlayerPrefs.SetInt("Album12_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album12_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 13:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album13.Length);
					PlayerPrefs.SetInt("Album13_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album13_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 14:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album14.Length);
					PlayerPrefs.SetInt("Album14_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album14_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 15:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album15.Length);
					PlayerPrefs.SetInt("Album15_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album15_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 16:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album16.Length);
					PlayerPrefs.SetInt("Album16_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album16_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 17:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album17.Length);
					PlayerPrefs.SetInt("Album17_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album17_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 18:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album18.Length);
					PlayerPrefs.SetInt("Album18_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album18_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 19:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album19.Length);
					PlayerPrefs.SetInt("Album19_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album19_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				case 20:
					this.changeStickerRandom = UnityEngine.Random.Range(1, this.album20.Length);
					PlayerPrefs.SetInt("Album20_Change_Sticker" + this.changeStickerRandom, 1);
					for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
					{
						if (this.randomChangeStickers[slot] == string.Empty)
						{
							this.randomChangeStickers[slot] = "Album20_Change_Sticker" + this.changeStickerRandom;
							break;
						}
					}
					break;
				}
			}
			// Saving the flag makes later Init calls set isStickerChangeInit, so the drawn offer
			// survives a restart until StickerTimer replaces it.
			PlayerPrefs.SetInt("StickersChanged_IsInit", 1);
			this.isStickerChangeInit = true;
		}
		else
		{
			// Only free slots receive keys, so slots that already hold entries keep them and
			// rebuilt keys fill whatever is left. Keys beyond the free slots are dropped.
			for (int albumNumber = 1; albumNumber < this.album.Length; albumNumber++)
			{
				switch (albumNumber)
				{
				case 1:
					for (int sticker = 1; sticker < this.album1.Length; sticker++)
					{
						// Change keys set to 0 by ChangeStickers or StickerTimer are skipped,
						// which keeps bought or replaced offers out of the rebuild.
						if (PlayerPrefs.GetInt("Album1_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album1_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 2:
					for (int sticker = 1; sticker < this.album2.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album2_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album2_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 3:
					for (int sticker = 1; sticker < this.album3.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album3_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album3_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 4:
					for (int sticker = 1; sticker < this.album4.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album4_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album4_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 5:
					for (int sticker = 1; sticker < this.album5.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album5_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album5_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 6:
					for (int sticker = 1; sticker < this.album6.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album6_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album6_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 7:
					for (int sticker = 1; sticker < this.album7.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album7_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album7_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 8:
					for (int sticker = 1; sticker < this.album8.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album8_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album8_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 9:
					for (int sticker = 1; sticker < this.album9.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album9_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album9_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 10:
					for (int sticker = 1; sticker < this.album10.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album10_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album10_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 11:
					for (int sticker = 1; sticker < this.album11.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album11_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album11_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 12:
					for (int sticker = 1; sticker < this.album12.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album12_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album12_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 13:
					for (int sticker = 1; sticker < this.album13.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album13_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album13_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 14:
					for (int sticker = 1; sticker < this.album14.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album14_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album14_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 15:
					for (int sticker = 1; sticker < this.album15.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album15_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album15_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 16:
					for (int sticker = 1; sticker < this.album16.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album16_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album16_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 17:
					for (int sticker = 1; sticker < this.album17.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album17_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album17_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 18:
					for (int sticker = 1; sticker < this.album18.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album18_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album18_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 19:
					for (int sticker = 1; sticker < this.album19.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album19_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album19_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				case 20:
					for (int sticker = 1; sticker < this.album20.Length; sticker++)
					{
						if (PlayerPrefs.GetInt("Album20_Change_Sticker" + sticker) == 1)
						{
							for (int slot = 0; slot < this.randomChangeStickers.Length; slot++)
							{
								if (this.randomChangeStickers[slot] == string.Empty)
								{
									this.randomChangeStickers[slot] = "Album20_Change_Sticker" + sticker;
									break;
								}
							}
						}
					}
					break;
				}
			}
		}
		// CheckMoney reads the label's current text. Before any browse call writes a price, that
		// text comes from the scene and must already be a whole number.
		this.CheckMoney();
	}

	/// <summary>
	/// Shows the not-enough-coins object when Loader.coins is below the price in changePrice. The
	/// label is parsed, so it must hold a whole number. NextChangeStickers and
	/// PreviousChangeStickers write 50 × priceMult into it before they call here.
	/// </summary>
	private void CheckMoney()
	{
		if (Loader.coins < int.Parse(this.changePrice.text))
		{
			NGUITools.SetActive(this.changeStickersNoCoins, true);
			return;
		}
		NGUITools.SetActive(this.changeStickersNoCoins, false);
	}

	/// <summary>
	/// Buys the change sticker shown in prefab[0]. All three keys come from the instance name: for
	/// an instance named "Album3_Sticker7", the count key is that name, the pending key is
	/// "Album3_Notifs_Sticker7" and the offer key is "Album3_Change_Sticker7". Renaming the
	/// resources without the same pattern breaks the link between the display and the stored state.
	/// </summary>
	public void ChangeStickers()
	{
		// The owned count goes up by one, so a bought sticker also appears in the sell browser.
		PlayerPrefs.SetInt(this.prefab[0].name, PlayerPrefs.GetInt(this.prefab[0].name) + 1);
		// Only a Notifs value of 0 is raised to 1, which marks the sticker for CheckNewStickers; a
		// sticker already at 1 or placed at 2 keeps its state.
		if (PlayerPrefs.GetInt(this.prefab[0].name.Replace("_Sticker", "_Notifs_Sticker")) == 0)
		{
			PlayerPrefs.SetInt(this.prefab[0].name.Replace("_Sticker", "_Notifs_Sticker"), 1);
		}
		// Clearing both the offer key and the slot removes the sticker from the offer now and from
		// later rebuilds.
		PlayerPrefs.SetInt(this.prefab[0].name.Replace("_Sticker", "_Change_Sticker"), 0);
		// changeStickerOrder must still point at the slot of the shown sticker; the browse methods
		// set it when they load prefab[0].
		this.randomChangeStickers[this.changeStickerOrder] = string.Empty;
		// Takes 50 × priceMult coins; with priceMult 2 that is 100, the same amount the price
		// label showed for this sticker.
		Loader.coinsSubstract = 50 * this.priceMult;
		Loader.CoinsImmediate();
		this.DestroyTemporaryStickers();
		// NextChangeStickers moves to the next filled slot, or closes the panel if this was the
		// last offer.
		this.NextChangeStickers();
		this.CheckMoney();
	}

	/// <summary>
	/// Shows the next filled offer slot after changeStickerOrder and wraps from the last slot to 0.
	/// If every slot is free, it closes the panel and shows noChange. Otherwise it steps once and
	/// calls itself again on a free slot; at least one slot is filled, so the walk ends within one
	/// cycle. Trace with slots A, free, free, B, free and order 0: it steps to 1 (free), then 2
	/// (free), then shows B at 3.
	/// </summary>
	public void NextChangeStickers()
	{
		this.DestroyTemporaryStickers();
		this.checkStickers = 0;
		for (int i = 0; i < this.randomChangeStickers.Length; i++)
		{
			if (this.randomChangeStickers[i] == string.Empty)
			{
				this.checkStickers++;
			}
		}
		if (this.checkStickers == this.randomChangeStickers.Length)
		{
			NGUITools.SetActive(this.changeStickersMenu, false);
			this.noChange.enabled = true;
			return;
		}
		NGUITools.SetActive(this.changeStickersMenu, true);
		this.noChange.enabled = false;
		// The clamp's upper bound equals the array length, so the step can reach the length, and
		// the next test turns it into 0.
		this.changeStickerOrder = Mathf.Clamp(this.changeStickerOrder + 1, 0, this.randomChangeStickers.Length);
		if (this.changeStickerOrder >= this.randomChangeStickers.Length)
		{
			this.changeStickerOrder = 0;
		}
		if (this.randomChangeStickers[this.changeStickerOrder] != string.Empty)
		{
			// Removing "_Change" turns an offer key into the sticker's resource name:
			// "Album3_Change_Sticker7" loads "Stickers/Album3_Sticker7". The price label is
			// written before CheckMoney, which parses it.
			this.prefab[0] = NGUITools.AddChild(this.changeStickersParent, Resources.Load("Stickers/" + this.randomChangeStickers[this.changeStickerOrder].Replace("_Change", string.Empty)) as GameObject);
			this.changePrice.text = (50 * this.priceMult).ToString();
			this.CheckMoney();
			return;
		}
		// Each recursive call frees prefab[0] and recounts the free slots before stepping again.
		this.NextChangeStickers();
	}

	/// <summary>
	/// Mirror of NextChangeStickers that steps backward and wraps from slot 0 to the last slot.
	/// With five slots, order 0 becomes -1 after the clamp and then 4.
	/// </summary>
	public void PreviousChangeStickers()
	{
		this.DestroyTemporaryStickers();
		this.checkStickers = 0;
		for (int i = 0; i < this.randomChangeStickers.Length; i++)
		{
			if (this.randomChangeStickers[i] == string.Empty)
			{
				this.checkStickers++;
			}
		}
		if (this.checkStickers == this.randomChangeStickers.Length)
		{
			NGUITools.SetActive(this.changeStickersMenu, false);
			this.noChange.enabled = true;
			return;
		}
		NGUITools.SetActive(this.changeStickersMenu, true);
		this.noChange.enabled = false;
		this.changeStickerOrder = Mathf.Clamp(this.changeStickerOrder - 1, -1, this.randomChangeStickers.Length);
		if (this.changeStickerOrder < 0)
		{
			this.changeStickerOrder = this.randomChangeStickers.Length - 1;
		}
		if (this.randomChangeStickers[this.changeStickerOrder] != string.Empty)
		{
			this.prefab[0] = NGUITools.AddChild(this.changeStickersParent, Resources.Load("Stickers/" + this.randomChangeStickers[this.changeStickerOrder].Replace("_Change", string.Empty)) as GameObject);
			this.changePrice.text = (50 * this.priceMult).ToString();
			this.CheckMoney();
			return;
		}
		this.PreviousChangeStickers();
	}

	/// <summary>
	/// Called once per second from Start. While timer is above 0, it counts down, saves the value
	/// whenever it is a multiple of 20 and shows it as hours, minutes and seconds. At 0 or below,
	/// it restarts at 9000 seconds and replaces the whole change offer.
	/// </summary>
	private void StickerTimer()
	{
		if (this.timer > 0)
		{
			this.timer--;
			// Saving every 20 seconds keeps the stored countdown at most 19 seconds behind the
			// live one; Start subtracts TimeCompare.timeDiff from that stored value. The tick that
			// reaches 0 also saves, because 0 % 20 is 0.
			if (this.timer % 20 == 0)
			{
				PlayerPrefs.SetInt("Stickers_Timer", this.timer);
			}
			// Only the Hours, Minutes and Seconds parts are shown, so 9000 reads "02:30:00"; a
			// value of a day or more would lose its whole days in the display.
			string text = string.Format("{0:D2}:{1:D2}:{2:D2}", TimeSpan.FromSeconds(this.timer).Hours, TimeSpan.FromSeconds(this.timer).Minutes, TimeSpan.FromSeconds(this.timer).Seconds);
			this.stickerTimer.text = text;
			return;
		}
		// A negative timer, as after Start subtracts a difference larger than the saved value,
		// also lands here. The timer is reset to 9000 however negative it was, so a long absence
		// causes one refresh, not several.
		this.timer = 9000;
		PlayerPrefs.SetInt("Stickers_Timer", 9000);
		// Each filled slot holds an offer key, so writing 0 to that key removes the offer from
		// later rebuilds before the slot is freed.
		for (int i = 0; i < this.randomChangeStickers.Length; i++)
		{
			if (this.randomChangeStickers[i] != string.Empty)
			{
				PlayerPrefs.SetInt(this.randomChangeStickers[i], 0);
				this.randomChangeStickers[i] = string.Empty;
			}
		}
		// Every slot is free at this point. Clearing the flag makes InitChangeStickers draw new
		// stickers instead of rebuilding, and NextChangeStickers then shows the filled slot after
		// the current changeStickerOrder.
		this.isStickerChangeInit = false;
		this.InitChangeStickers();
		this.NextChangeStickers();
	}

	public GameObject reward;

	/// <summary>
	/// Shown by CheckNewStickers together with the pending sticker it adds.
	/// </summary>
	public GameObject tutorial;

	/// <summary>
	/// Page roots indexed by page number. Element 0 is the starting object that Next hides on its
	/// first call, and album.Length-1 is the page count shown in albumIndex.
	/// </summary>
	public GameObject[] album;

	/// <summary>
	/// Current page: 0 until the first Next or Previous, then 1 to album.Length-1. It indexes
	/// album, albumBonus and missionStickerLink and is part of every per-page PlayerPrefs key.
	/// </summary>
	internal int albumOrder;

	public Animation rarityAnimation;

	/// <summary>
	/// Read at indexes 0 to 3 by Rarity.
	/// </summary>
	public string[] rarityName;

	public UILabel rarityLabel;

	public UILabel albumIndex;

	/// <summary>
	/// Slot objects of page 1 by sticker index; length-1 is the number of stickers the loops treat
	/// as belonging to the page. album2 to album20 follow the same layout for their pages.
	/// </summary>
	public GameObject[] album1;

	public GameObject[] album2;

	public GameObject[] album3;

	public GameObject[] album4;

	public GameObject[] album5;

	public GameObject[] album6;

	public GameObject[] album7;

	public GameObject[] album8;

	public GameObject[] album9;

	public GameObject[] album10;

	public GameObject[] album11;

	public GameObject[] album12;

	public GameObject[] album13;

	public GameObject[] album14;

	public GameObject[] album15;

	public GameObject[] album16;

	public GameObject[] album17;

	public GameObject[] album18;

	public GameObject[] album19;

	public GameObject[] album20;

	/// <summary>
	/// Parallel to missionsStickerRewardLabel; ShowBonus reads both arrays with the same index.
	/// </summary>
	public GameObject[] missionStickerRewardMenu;

	public UILabel[] missionsStickerRewardLabel;

	/// <summary>
	/// Diamonds paid for completing each page, indexed by page number.
	/// </summary>
	public int[] albumBonus;

	public UILabel[] bonus;

	public GameObject bonusMenu;

	public Animation bonusMenuAnimation;

	/// <summary>
	/// Result of CheckAlbumBonus's scan; it is false again whenever that method returns.
	/// </summary>
	private bool isAlbumCompleted;

	/// <summary>
	/// Element 0 is the shared temporary instance. Elements 1 and up hold the stickers drawn on the
	/// current page, indexed like the page's slot array, so no slot array may be longer than 79.
	/// </summary>
	internal GameObject[] prefab = new GameObject[79];

	/// <summary>
	/// Multiplier for the sell price (5 per copy) and the change price (50 per sticker). This class
	/// never assigns it, and its default of 0 makes both prices 0.
	/// </summary>
	internal int priceMult;

	/// <summary>
	/// Offer slots that hold "AlbumN_Change_StickerM" keys; a slot equal to string.Empty is free.
	/// The free-slot checks use the array length, not the default of five.
	/// </summary>
	public string[] randomChangeStickers = new string[5];

	/// <summary>
	/// Index of the offer slot currently shown; ChangeStickers frees that slot.
	/// </summary>
	private int changeStickerOrder;

	/// <summary>
	/// Sticker index from the latest draw in InitChangeStickers; it is read only inside the case
	/// that sets it.
	/// </summary>
	private int changeStickerRandom;

	/// <summary>
	/// Number of free slots counted by the latest browse call; a value equal to the array length
	/// means the offer is empty.
	/// </summary>
	private int checkStickers;

	/// <summary>
	/// Seconds left before the offer is replaced; it is stored under Stickers_Timer.
	/// </summary>
	private int timer;

	/// <summary>
	/// True once an offer has been drawn. Init copies it from the StickersChanged_IsInit key, and
	/// StickerTimer clears it to force a new draw.
	/// </summary>
	private bool isStickerChangeInit;

	public GameObject changeStickersParent;

	public GameObject changeStickersNoCoins;

	public GameObject changeStickersMenu;

	public UILabel noChange;

	public UILabel changePrice;

	public UILabel stickerTimer;

	/// <summary>
	/// Static, so every AlbumManager shares it. Init loads it from Stickers_Won, and while it is
	/// above 0 Next and Previous skip the bonus check.
	/// </summary>
	public static int newStickerCount;

	/// <summary>
	/// Explosion instance created by LoadParticle; null means none exists.
	/// </summary>
	internal GameObject particle;

	public GameObject particleParent;

	public GameObject newStickersParent;

	/// <summary>
	/// Parent of the pending sticker; CheckNewStickers adds one only while it has no children.
	/// </summary>
	public Transform container;

	/// <summary>
	/// Set by StopGiveSticker and cleared by RestartGiveSticker; while it is true, GiveSticker does
	/// nothing.
	/// </summary>
	private bool isStickersStopped;

	public GameObject sellStickersParent;

	public GameObject sellStickersMenu;

	public GameObject duplicateMenu;

	public UILabel noDuplicate;

	/// <summary>
	/// Count of the shown sell sticker; SellStickers also parses it back.
	/// </summary>
	public UILabel duplicateCount;

	public UILabel duplicatePrice;

	/// <summary>
	/// Sticker-index half of the sell cursor. Next leaves it one past the shown sticker and
	/// Previous one below it; InitSellStickers sets it to 0.
	/// </summary>
	private int duplicateOrder = 1;

	/// <summary>
	/// Page half of the sell cursor; it can pass the last page, or drop to 0, at the end of a scan.
	/// </summary>
	private int albumDuplicateOrder = 1;

	/// <summary>
	/// True once the sell browser has found a sticker since the last reset. It decides whether
	/// reaching an end wraps around or closes the panel.
	/// </summary>
	private bool isDuplicateExist;

	/// <summary>
	/// Inspector reference that Start copies into the static stickers field.
	/// </summary>
	public AlbumManager stickersGO;

	/// <summary>
	/// Static access point for other classes; it holds whatever stickersGO referenced when Start
	/// last ran.
	/// </summary>
	public static AlbumManager stickers;
}
