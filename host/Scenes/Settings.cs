/*
 * Builds the setting scenes in code. Each method marked with Scene is found by the reflection in
 * RegisterAll and run by Build when its SceneCategory index is requested. Every scene first sets
 * up the main camera and its control script. It then creates buttons wired to that control's
 * handlers and passes the created objects to the control's fields by name through Set. The helpers
 * at the top layer a scale-in animation, on/off faces and localized labels over Build's Button and
 * Label, and the Setting and Cloud scenes use them.
 */
using DG.Tweening;
using SoldeTro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using static RunawayDuffy.Host.Build;

namespace RunawayDuffy.Host
{
    /// <summary>The setting scenes: Setting, Language, GameMethod, Credit, Cloud, and Exit (the back key).</summary>
    public static partial class Scenes
    {
        /// <summary>The languages LanguageDatabase holds, one button each.</summary>
        private static readonly SystemLanguage[] Languages =
        {
            SystemLanguage.English, SystemLanguage.Korean, SystemLanguage.ChineseSimplified, SystemLanguage.ChineseTraditional,
            SystemLanguage.Japanese, SystemLanguage.German, SystemLanguage.French, SystemLanguage.Italian, SystemLanguage.Spanish,
            SystemLanguage.Portuguese, SystemLanguage.Russian, SystemLanguage.Arabic, SystemLanguage.Indonesian,
            SystemLanguage.Turkish, SystemLanguage.Vietnamese
        };

        /// <summary>A button that plays a scale-in when clicked; the script runs its action in the OnComplete.</summary>
        private static GameObject ScaleInButton(string name, Transform parent, UnityAction onClick, bool active = true)
        {
            GameObject go = Button(name, parent, onClick, active).gameObject;
            // The scale-in lasts 0.2 seconds with DOTween's OutBack ease, which overshoots
            // slightly before settling.
            Add<UIAnimScaleIn>(go, ("duration", 0.2f), ("ease", Ease.OutBack));
            return go;
        }

        /// <summary>One face of an on/off toggle: both faces carry the same name and handler, one is shown.</summary>
        private static GameObject ToggleFace(string name, Transform parent, UnityAction onClick, string label, string state)
        {
            GameObject go = ScaleInButton(name, parent, onClick);
            // The state text ("on" or "off") is the only thing that tells the two faces apart,
            // since their name, label and handler are identical.
            Label(label, go.transform, state);
            return go;
        }

        /// <summary>A label whose text LanguageString takes from LanguageDatabase in the chosen language.</summary>
        private static Text LocalLabel(string name, Transform parent, string key)
        {
            Text text = Label(name, parent);
            // The key goes into LanguageString's stringKey field, and the Text starts without
            // explicit text of its own.
            Add<LanguageString>(text.gameObject, ("stringKey", key));
            return text;
        }

        [Scene((int)SceneCategory.Setting)]
        private static void Setting()
        {
            MainCamera();
            SettingControl c = Control<SettingControl>();
            Transform t = c.transform;
            // The field names given to Set are strings, so each must match a field of
            // SettingControl exactly or the reference goes to the wrong place or nowhere.
            Set(c, "bgmButtonOn", ToggleFace("BGM", t, c.OnClickButtonBGM, "Music", "on"));
            Set(c, "bgmButtonOff", ToggleFace("BGM", t, c.OnClickButtonBGM, "Music", "off"));
            Set(c, "soundButtonOn", ToggleFace("FX", t, c.OnClickButtonFX, "Sound", "on"));
            Set(c, "soundButtonOff", ToggleFace("FX", t, c.OnClickButtonFX, "Sound", "off"));
            Set(c, "languageButton", ScaleInButton("Language", t, c.OnClickButtonLanguage));
            Set(c, "reviewButton", ScaleInButton("Review", t, c.OnClickButtonReview));
            Set(c, "facebookButton", ScaleInButton("Facebook", t, c.OnClickButtonFacebook));
            Set(c, "gameMethodButton", ScaleInButton("GameMethod", t, c.OnClickButtonGameMethod));
            Set(c, "cloudButton", ScaleInButton("Cloud", t, c.OnClickButtonCloud));
            Set(c, "creditButton", ScaleInButton("Credit", t, c.OnClickButtonCredit));
            // Back is wired to its handler but not stored in any control field.
            Button("Back", t, c.OnClickButtonBack);
        }

        [Scene((int)SceneCategory.Language)]
        private static void Language()
        {
            MainCamera();
            LanguageControl c = Control<LanguageControl>();
            foreach (SystemLanguage language in Languages)
            {
                // Each button gets a persistent listener that passes the language as an int. For
                // example, the English button calls OnSelectLanguage with
                // (int)SystemLanguage.English, and the buttons follow the order of Languages.
                Button(language.ToString(), c.transform).onClick.AddPersistentListener(c, "OnSelectLanguage", (int)language);
            }
            Button("Back", c.transform, c.OnClickButtonSetting);
        }

        [Scene((int)SceneCategory.GameMethod)]
        private static void GameMethod()
        {
            MainCamera();
            GameMethodControl c = Control<GameMethodControl>();
            GameObject guide = Ui("Guide", c.transform);
            Add<Image>(guide);
            // The keys give the page order: Page1 shows TUTORIAL_Tap, and so on up to Page5, which
            // shows TUTORIAL_Predator.
            string[] pages = { "TUTORIAL_Tap", "TUTORIAL_StopBlock", "TUTORIAL_CannotFly", "TUTORIAL_Recovery", "TUTORIAL_Predator" };
            for (int i = 0; i < pages.Length; i++)
            {
                LocalLabel("Text", Button("Page" + (i + 1), guide.transform).transform, pages[i]);
            }
            // GameGuideSelector is added only after the five pages exist under the guide.
            Add<GameGuideSelector>(guide);
            Button("Back", c.transform, c.OnClickButtonSetting);
        }

        [Scene((int)SceneCategory.Credit)]
        private static void Credit()
        {
            MainCamera();
            CreditControl c = Control<CreditControl>();
            Transform t = c.transform;
            Set(c, "developerMessage", Label("DeveloperMessage", t));
            // The system log label starts inactive and empty.
            Set(c, "systemLog", Label("SystemLog", t, "", false));
            string[] developers = { "Ant", "Siba", "Dogbee" };
            // developers and jumps are parallel arrays, so index i pairs a name with its handler,
            // and the two must keep the same length and order.
            UnityAction[] jumps = { c.OnClickDeveloper01, c.OnClickDeveloper02, c.OnClickDeveloper03 };
            for (int i = 0; i < developers.Length; i++)
            {
                Button button = Button(developers[i], t, jumps[i]);
                // The field name is the lowercased developer name plus a suffix, so "Ant" becomes
                // "antSkeletonGraphic". A developer named here needs a matching field on
                // CreditControl.
                Set(c, developers[i].ToLowerInvariant() + "SkeletonGraphic", Add<Spine.Unity.SkeletonGraphic>(Ui(developers[i] + "Skeleton", button.transform)));
            }
            Button("Back", t, c.OnClickButtonSetting);
        }

        [Scene((int)SceneCategory.Cloud)]
        private static void Cloud()
        {
            MainCamera();
            CloudControl c = Control<CloudControl>();
            Transform t = c.transform;
            Set(c, "cloudSaveButtonScaleIn", ScaleInButton("CloudSave", t, c.OnClickButtonCloudSave).GetComponent<UIAnimScaleIn>());
            Set(c, "cloudLoadButtonScaleIn", ScaleInButton("CloudLoad", t, c.OnClickButtonCloudLoad).GetComponent<UIAnimScaleIn>());
            // messages by CloudControl.MessageType
            string[] types = { "NowSaving", "NowLoading", "SaveCompleted", "LoadCompleted", "SaveFailed", "LoadFailed" };
            // texts runs parallel to types, so entry i of each describes the same message. Every
            // message object starts inactive.
            string[] texts = { "Now saving...", "Now loading...", "Save completed", "Load completed", "Save failed", "Load failed" };
            GameObject[] messages = new GameObject[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                messages[i] = Ui(types[i], t, false);
                Label("Message", messages[i].transform, texts[i]);
            }
            Set(c, "messages", messages);
            // The progress object starts inactive, and only its Transform is handed over.
            Set(c, "progressImage", Ui("Progress", t, false).transform);
            // debug prints of the cloud bundle and the save data: off screen
            Set(c, "debugText", Label("DebugText", t, "", false));
            Set(c, "dataText", Label("DataText", t, "", false));
            Button("Back", t, c.OnClickButtonSetting);
        }

        [Scene((int)SceneCategory.Exit)]
        private static void Exit()
        {
            MainCamera();
            ExitControl c = Control<ExitControl>();
            // The message is fixed English text, not a LanguageString key.
            Label("Message", c.transform, "Quit the game?");
            Button("Quit", c.transform, c.OnExitGame);
            Button("Return", c.transform, c.OnReturnGame);
        }
    }
}
