/*
 * Purchase result handlers: on success each one grants gold through SendUpdateGold, sets stored
 * NoAds and FullPack flags and disables the banner, or both; a failed result does nothing.
 */
using UnityEngine;

public class MyHandler1 : IHandlerInapp {
	public override void Handle(bool success){
		if(success)
		{
			GlobalEventManager.SendUpdateGold (10);
		}
		else
		{
		}
	}
}

public class MyHandler2 : IHandlerInapp {
	public override void Handle(bool success){
		if(success)
		{
			GlobalEventManager.SendUpdateGold (25);
		}
		else
		{
		}
	}
}

public class MyHandler3 : IHandlerInapp {
	public override void Handle(bool success){
		if(success)
		{
			GlobalEventManager.SendUpdateGold (50);
		}
		else
		{
		}
	}
}

public class MyHandler4 : IHandlerInapp {
	public override void Handle(bool success){
		if(success)
		{
			// BannerChecker and PurchaseDisabler read this stored flag, so the banner stays off on
			// later starts.
			PlayerPrefs.SetInt ("NoAds", 1);
			AMEvents.Ad.Banner.DisableAd ();
		}
		else
		{
		}
	}
}

public class MyHandler5 : IHandlerInapp {
	public override void Handle(bool success){
		if(success)
		{
			PlayerPrefs.SetInt ("NoAds", 1);
			PlayerPrefs.SetInt ("FullPack", 1);
			GlobalEventManager.SendUpdateGold (50);
			AMEvents.Ad.Banner.DisableAd ();
		}
		else
		{
		}
	}
}
