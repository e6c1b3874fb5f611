// Stand-in for UnityEngine (Unity engine): Camera (main, orthographic size); draws nothing; written for this project; not Unity's code.
namespace UnityEngine
{
    /// <summary>A camera: Camera.main is the first active one tagged MainCamera, else the first active one.</summary>
    public partial class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; } = true;

        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (var go in Engine.objects.ToArray())
                {
                    if (go.destroyed || !go.Live) continue;
                    var cam = go.GetComponent<Camera>();
                    if (cam == null || !cam.enabled) continue;
                    if (go.CompareTag("MainCamera")) return cam;
                    first ??= cam;
                }
                return first;
            }
        }
    }
}
