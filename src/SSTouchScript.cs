/*
 * Handles the store screen's buttons. Each buy handler logs a screen name through GSSdk and asks
 * Soomla's StoreInventory to buy one entry of SoomlaTest.goods by index: dress 0, toys 1, remove
 * ads 2, all 3, bows 4. So goods must hold at least five items in that order. backButton returns
 * to scene 0 when the store was opened from the main menu and clears that flag. Otherwise it sets
 * isReturningFromStore and loads scene 7.
 */
using UnityEngine;

public class SSTouchScript: MonoBehaviour
{
	private UnityEngine.GameObject bgSoundObject;

	private float speed = 10f;

	private bool isDragble = true;

	public SSTouchScript()
	{
	}

	private void Start()
	{
		Debug.Log("Store Touch script ..!");
	}

	public void Buy_All_ButtonClick()
	{
		Debug.Log("All Buy");
        GSSdk.Instance.LogScreen("buy all");
		Soomla.Store.StoreInventory.BuyItem(Soomla.SoomlaTest.goods[3].ItemId);
	}

	public void Buy_Dress_ButtonClick()
	{
		Debug.Log("sdfsdfsdf");
        GSSdk.Instance.LogScreen("buy dress");
        Soomla.Store.StoreInventory.BuyItem(Soomla.SoomlaTest.goods[0].ItemId);
	}

	public void Buy_Toys_ButtonClick()
	{
		Debug.Log("sdfsdfsdf");
        GSSdk.Instance.LogScreen("buy toys");
        Soomla.Store.StoreInventory.BuyItem(Soomla.SoomlaTest.goods[1].ItemId);
	}

	public void Buy_Bows_ButtonClick()
	{
        GSSdk.Instance.LogScreen("buy bows");
        Soomla.Store.StoreInventory.BuyItem(Soomla.SoomlaTest.goods[4].ItemId);
	}

	public void Buy_RemoveAds_ButtonClick()
	{
        GSSdk.Instance.LogScreen("buy remove ads");
        Soomla.Store.StoreInventory.BuyItem(Soomla.SoomlaTest.goods[2].ItemId);
	}

	public void backButton()
	{
		Debug.Log("Back button called ..! ");
		if (GameManager.Instance.isMainMenu)
		{
			GameManager.Instance.isMainMenu = false;
			Application.LoadLevel(0);
		}
		else
		{
			GameManager.Instance.isReturningFromStore = true;
			Application.LoadLevel(7);
		}
	}
}
