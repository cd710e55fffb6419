// Stand-in for the ad service (UnityEngine.Advertisements): no ads are shown; a rewarded video is
// always ready and reports that it was watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool IsReady()
		{
			return true;
		}

		public static void Show(ShowOptions options)
		{
			options.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
