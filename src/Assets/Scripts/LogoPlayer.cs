/*
 * Extends the shared logo player so that, when the logo finishes, the loading scene starts loading
 * asynchronously.
 */
using SoldeTro;

namespace RunawayDuffy
{
	public class LogoPlayer : SoldeTro.LogoPlayer
	{
		protected override void Awake()
		{
			base.Awake();
			
			OnComplete = () =>
				{
					SceneManager.LoadSceneAsync(SceneCategory.LoadingGame);
				};
		}
	}
}
