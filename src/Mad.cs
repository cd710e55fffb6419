using UnityEngine.Advertisements;

/// <summary>
/// The game's ad wrapper: rewarded videos through UnityEngine.Advertisements.
/// </summary>
public class Mad
{
	public static readonly Mad Instance = new Mad();

	public bool HasVideo()
	{
		return Advertisement.IsReady();
	}

	/// <summary>
	/// Calls onFinished only when the video was watched to the end.
	/// </summary>
	public void ShowRewardedVideo(System.Action onFinished)
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = result =>
		{
			if (result == ShowResult.Finished)
			{
				onFinished();
			}
		};
		Advertisement.Show(options);
	}
}
