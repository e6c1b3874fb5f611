/*
 * On start, asynchronously loads the title scene and does nothing else.
 */
using UnityEngine;

namespace RunawayDuffy
{
    using SoldeTro;

    public class LoadingGameControl : SceneControl<LoadingGameControl>
    {
        void Start()
        {
            SceneManager.LoadSceneAsync(SceneCategory.Title);
        }
    }
}
