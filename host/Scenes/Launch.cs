using System;
using SoldeTro;
using UnityEngine;
using UnityEngine.UI;
using static RunawayDuffy.Host.Build;

namespace RunawayDuffy.Host
{
    /// <summary>The launch: the logo, the loading scene that makes the objects living in every scene, the title.</summary>
    public static partial class Scenes
    {
        private static GameObject soldeTro;

        /// <summary>
        /// The "@SoldeTro" prefab that every SceneControl's pumpfamework field points at: the objects that live in every
        /// scene. The first scene control to wake makes it; FileSystem and PumpApplication keep it across loads.
        /// </summary>
        public static GameObject SoldeTroPrefab
        {
            get
            {
                if (soldeTro != null)
                {
                    return soldeTro;
                }
                soldeTro = Prefab("@SoldeTro");
                Transform root = soldeTro.transform;
                Add<FileSystem>(Obj("FileSystem", root));
                Add<StageDatabase>(Obj("StageDatabase", root));
                Add<PlayDatabase>(Obj("PlayDatabase", root));
                Add<PumpApplication>(Obj("PumpApplication", root));
                Add<LanguageDatabase>(Obj("LanguageDatabase", root));
                GameObject bgm = Obj("BGMPlayer", root);
                Add<BGMDatabase>(bgm, ("audioClips", Clips<BGMCategory>(60f)));
                Add<BGMPlayer>(bgm);
                GameObject fx = Obj("FXPlayer", root);
                Add<FXDatabase>(fx, ("clipPrefabs", Sounds<FXCategory>(0.2f)));
                Add<FXPlayer>(fx);
                Add<PlayService>(Obj("PlayService", root));
                Add<AdmobBannerControl>(Obj("AdmobBannerControl", root));
                Add<AdmobInterstitialAdControl>(Obj("AdmobInterstitialAdControl", root));
                Add<IAPControl>(Obj("IAPControl", root));
                GameObject curtainCanvas = Ui("CurtainCanvas", root);
                Add<Canvas>(curtainCanvas);
                RectTransform curtain = Ui("Curtain", curtainCanvas.transform, false).GetComponent<RectTransform>();
                curtain.anchoredPosition = new Vector2(0, Screen.height);
                Add<CurtainControl>(curtainCanvas, ("curtain", curtain));
                return soldeTro;
            }
        }

        /// <summary>Blank clips of a length, one per category (missing sound is a blank placeholder).</summary>
        private static AudioClip[] Clips<T>(float seconds) where T : Enum
        {
            return Array.ConvertAll(Names<T>(), name => AudioClip.Create(name, seconds));
        }

        /// <summary>Sound prefabs: an AudioSource with a blank clip, one per category.</summary>
        private static GameObject[] Sounds<T>(float seconds) where T : Enum
        {
            return Array.ConvertAll(Names<T>(), name =>
            {
                GameObject sound = Prefab(name);
                sound.AddComponent<AudioSource>().clip = AudioClip.Create(name, seconds);
                return sound;
            });
        }

        /// <summary>The names of an enum's values 0..max, as an array indexed by the value.</summary>
        private static string[] Names<T>() where T : Enum
        {
            int max = 0;
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                max = Math.Max(max, Convert.ToInt32(value));
            }
            string[] names = new string[max + 1];
            for (int i = 0; i <= max; i++)
            {
                names[i] = Enum.GetName(typeof(T), i) ?? i.ToString();
            }
            return names;
        }

        /// <summary>A scene control with the @SoldeTro prefab in its pumpfamework field, on a canvas that takes pointer events.</summary>
        public static T Control<T>(string name = null) where T : MonoBehaviour
        {
            GameObject canvas = Ui(name ?? typeof(T).Name);
            Add<Canvas>(canvas);
            Add<GraphicRaycaster>(canvas);
            T control = Add<T>(canvas);
            Set(control, "pumpfamework", SoldeTroPrefab);
            return control;
        }

        /// <summary>The camera every scene has.</summary>
        private static Camera MainCamera(float size = 7.2f)
        {
            GameObject go = Obj("Main Camera");
            go.tag = "MainCamera";
            Camera camera = Add<Camera>(go);
            camera.orthographic = true;
            camera.orthographicSize = size;
            go.transform.position = new Vector3(0, 0, -10);
            return camera;
        }

        [Scene((int)SceneCategory.Logo)]
        private static void Logo()
        {
            MainCamera();
            Add<LogoPlayer>(Obj("Logo"));
        }

        [Scene((int)SceneCategory.LoadingGame)]
        private static void LoadingGame()
        {
            MainCamera();
            Control<LoadingGameControl>();
        }

        [Scene((int)SceneCategory.Title)]
        private static void Title()
        {
            MainCamera();
            TitleControl title = Control<TitleControl>();
            Label("Title", title.transform, "Runaway Duffy");
            Button("GameStart", title.transform, title.OnClickButtonGameStart);
            Button("Setting", title.transform, title.OnClickButtonSetting);
        }
    }
}
