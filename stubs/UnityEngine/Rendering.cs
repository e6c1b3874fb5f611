// Stand-in for UnityEngine (Unity engine): renderers, sprites, materials, particles and Animator that keep state and draw nothing, written for this project; not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
        public Rect rect { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        public Bounds bounds => new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0));

        /// Stand-in factory: a blank sprite of width x height pixels.
        public static Sprite Create(float width, float height, float pixelsPerUnit = 100)
        {
            return new Sprite { rect = new Rect(0, 0, width, height), pixelsPerUnit = pixelsPerUnit, name = "Sprite " + width + "x" + height };
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material() { }
        public Material(Material source)
        {
            name = source.name;
            floats = new Dictionary<string, float>(source.floats);
            colors = new Dictionary<string, Color>(source.colors);
        }

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public float GetFloat(string property) => floats.TryGetValue(property, out float f) ? f : 0f;
        public void SetFloat(string property, float value) => floats[property] = value;
        public Color GetColor(string property) => colors.TryGetValue(property, out Color c) ? c : Color.white;
        public void SetColor(string property, Color value) => colors[property] = value;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }
        /// <summary>
        /// Reading material returns the shared material itself, so changes reach every renderer
        /// that shares it. Unity's getter first replaces it with a per-renderer copy.
        /// </summary>
        public Material material { get => sharedMaterial; set => sharedMaterial = value; }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public class MeshRenderer : Renderer { }

    public enum ParticleSystemRenderMode { Billboard = 0, Stretch = 1, HorizontalBillboard = 2, VerticalBillboard = 3, Mesh = 4, None = 5 }

    public class ParticleSystemRenderer : Renderer
    {
        public ParticleSystemRenderMode renderMode { get; set; }
        public float lengthScale { get; set; } = 2f;
    }

    public class ParticleSystem : Component
    {
        private Burst[] bursts = new Burst[0];

        public struct Burst
        {
            public Burst(float time, short minCount, short maxCount) { this.time = time; this.minCount = minCount; this.maxCount = maxCount; }
            public float time;
            public short minCount, maxCount;
        }

        /// Module view onto its particle system, as in Unity.
        public struct EmissionModule
        {
            private readonly ParticleSystem owner;
            internal EmissionModule(ParticleSystem owner) { this.owner = owner; }
            public bool enabled { get => owner.emissionEnabled; set => owner.emissionEnabled = value; }
            public void SetBursts(Burst[] bursts) => owner.bursts = (Burst[])bursts.Clone();
        }

        private bool emissionEnabled = true;

        public bool isPlaying { get; private set; }
        /// Particles emitted since the last Clear (bursts at Play count too).
        public int particleCount { get; private set; }
        public int maxParticles { get; set; } = 1000;
        public EmissionModule emission => new EmissionModule(this);

        public void Play(bool withChildren = true)
        {
            foreach (ParticleSystem ps in Family(withChildren))
            {
                ps.isPlaying = true;
                // Each burst emits its maxCount at once when Play is called. Unity fires bursts at
                // their time and picks a count between minCount and maxCount.
                if (ps.emissionEnabled) foreach (Burst b in ps.bursts) ps.Emit(b.maxCount);
            }
        }

        public void Stop(bool withChildren = true) { foreach (ParticleSystem ps in Family(withChildren)) ps.isPlaying = false; }
        public void Clear(bool withChildren = true) { foreach (ParticleSystem ps in Family(withChildren)) ps.particleCount = 0; }
        public void Emit(int count) => particleCount = System.Math.Min(maxParticles, particleCount + count);

        private IEnumerable<ParticleSystem> Family(bool withChildren) =>
            withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public float speed { get; set; } = 1f;
        /// The last trigger set and the last state played (for the host and tests).
        public string lastTrigger { get; private set; }
        public string lastState { get; private set; }

        public void SetTrigger(string name) => lastTrigger = name;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void Play(string stateName, int layer = -1, float normalizedTime = 0f) => lastState = stateName;
    }
}
