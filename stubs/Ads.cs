// Stand-ins for the ad services, which are not rebuilt: the banner wrapper (TeldetixAli, which the
// game also calls DorbeVan) shows only where its banner would be, and Unity Ads
// (UnityEngine.Advertisements) never has an ad ready. Only a test's own call may make one ready
// and choose the result that Show hands back.
using System;
using UnityEngine;

public class TeldetixAli
{
	public enum TeldetixAdPostion
	{
		Top,
		Center,
		TOP_CENTER,
		BOTTOM_CENTER,
		BannerBottom,
		TopCenter,
		BOTTOM_RIGHT
	}

	public static void ShowAddBanner(TeldetixAdPostion position) => Engine.Show("banner " + position);
}

/// <summary>The same banner wrapper under its other name.</summary>
public class DorbeVan : TeldetixAli
{
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		internal static bool ready;
		internal static ShowResult result;

		public static bool IsReady(string placementId) => ready;

		public static void Show(string placementId, ShowOptions options)
		{
			Engine.Show("ad " + placementId);
			options.resultCallback(ready ? result : ShowResult.Failed);
		}
	}
}
