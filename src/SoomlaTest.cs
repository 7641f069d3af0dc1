using Soomla.Store;

namespace Soomla
{
	/// <summary>
	/// The store's goods, in the order the store buttons index them (0 dresses, 1 toys, 2 remove
	/// ads, 3 all, 4 bows), and the unlock that a completed purchase of each brings. A buy button
	/// reads goods before it buys, so the static constructor joins the purchase event in time.
	/// </summary>
	public class SoomlaTest
	{
		public static VirtualGood[] goods = new VirtualGood[] {
			new VirtualGood(AppConstants.STORE_UNLOCK_DRESSES),
			new VirtualGood(AppConstants.STORE_UNLOCK_TOYS),
			new VirtualGood(AppConstants.STORE_UNLOCK_REMOVEADS),
			new VirtualGood(AppConstants.STORE_UNLOCK_ALL),
			new VirtualGood(AppConstants.STORE_UNLOCK_BOWS)
		};

		static SoomlaTest()
		{
			StoreEvents.OnItemPurchased += onItemPurchased;
		}

		static void onItemPurchased(string itemId)
		{
			if (itemId == AppConstants.STORE_UNLOCK_DRESSES)
			{
				Utils.unlockDresses();
			}
			else if (itemId == AppConstants.STORE_UNLOCK_TOYS)
			{
				Utils.unlockToys();
			}
			else if (itemId == AppConstants.STORE_UNLOCK_REMOVEADS)
			{
				Utils.unlockRemoveAds();
			}
			else if (itemId == AppConstants.STORE_UNLOCK_ALL)
			{
				Utils.unlockall();
			}
			else if (itemId == AppConstants.STORE_UNLOCK_BOWS)
			{
				Utils.unlockBows();
			}
		}
	}
}
