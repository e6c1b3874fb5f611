/*
 * Runs the credits scene, where three tappable character figures hop in place and also serve as a
 * hidden tap sequence. The second and third figures append B and C to cheatKeyList and call
 * CheckKey. CheckKey joins the list and compares it with four key strings to show a greeting, show
 * a save-data dump, reset save data, or unlock all content. Each figure has its own lock flag, so
 * a tap during its hop is ignored and adds no key. OnEnable empties the tap list and the message
 * each time the object is enabled.
 */
using System;
using DG.Tweening;
using SoldeTro;
using Spine.Unity;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
    public class CreditControl : SceneControl<CreditControl>
    {
        /// <summary>
        /// Keys are compared against the whole tap history, not its tail, so each key must be
        /// entered starting from an empty list.
        /// </summary>
        private const string HELLOKEY = "CAB";

        private const string DEVELOPERKEY = "CABA";

        private const string RESETKEY = "CABABC";

        private const string OPENKEY = "CABAAABBCC";

        [SerializeField]
        private Text developerMessage;

        [SerializeField]
        private Text systemLog;

        [SerializeField]
        private SkeletonGraphic antSkeletonGraphic;

        [SerializeField]
        private SkeletonGraphic sibaSkeletonGraphic;

        [SerializeField]
        private SkeletonGraphic dogbeeSkeletonGraphic;

        /// <summary>
        /// Set when a hop tween is created and cleared in its OnComplete. While it is true, the
        /// matching click handler returns at once.
        /// </summary>
        private bool developer01JumpLock;

        private bool developer02JumpLock;

        private bool developer03JumpLock;

        /// <summary>
        /// Holds the taps in order since the last clear. Only OnEnable, RESETKEY and OPENKEY clear
        /// it.
        /// </summary>
        private List<string> cheatKeyList = new List<string>();

        private Canvas canvas;

        public static void CallScene()
        {
            SceneManager.Scene = SceneCategory.Credit;
        }

        public void OnClickButtonSetting()
        {
			// The scene change is passed as a delegate to DelayAction on the result of playing the
			// back sound, and runs as a coroutine on this component.
			this.StartCoroutine (FXPlayer.Instance.Play (FXCategory.UIButtonBack).DelayAction (delegate {
				SettingControl.CallScene();
			}));
        }

        /// <summary>
        /// Jump Event.
        /// </summary>
        public void OnClickDeveloper01()
        {
            // Unlike the other two figures, this handler adds no key to cheatKeyList.
            if(this.developer01JumpLock)
            {
                return;
            }

            FXPlayer.Instance.Source = FXCategory.Ahn;
            Vector2 jumpPosition = this.antSkeletonGraphic.GetComponent<RectTransform>().anchoredPosition;
            // Jumps to its own anchored position: 75 units high, one hop, 0.5 seconds, so it lands
            // where it started.
            this.antSkeletonGraphic.GetComponent<RectTransform>().DOJumpAnchorPos(jumpPosition, 75.0f, 1, 0.5f)
                .SetEase(Ease.OutQuad)
                .OnStart(() =>
                 {
                     // Jump plays once at 2x, then Idle is queued to loop at normal speed.
                     this.antSkeletonGraphic.AnimationState.SetAnimation(0, "Jump", false).TimeScale = 2.0f;
                     this.antSkeletonGraphic.AnimationState.AddAnimation(0, "Idle", true, 0.0f).TimeScale = 1.0f;
                 })
                .OnComplete(() =>
                 {
                     this.developer01JumpLock = false;
                 });
            // The lock is cleared only by OnComplete, after the 0.5 second hop, so it holds for
            // the whole jump.
            this.developer01JumpLock = true;
        }

        /// <summary>
        /// Jump Event.
        /// </summary>
        public void OnClickDeveloper02()
        {
            if(this.developer02JumpLock)
            {
                return;
            }

            FXPlayer.Instance.Source = FXCategory.Lee;
            // The key is recorded only when the figure is free to jump, so taps during a hop do
            // not count.
            this.cheatKeyList.Add("B");
            this.CheckKey();
            Vector2 jumpPosition = this.sibaSkeletonGraphic.GetComponent<RectTransform>().anchoredPosition;
            this.sibaSkeletonGraphic.GetComponent<RectTransform>().DOJumpAnchorPos(jumpPosition, 75.0f, 1, 0.5f)
                .SetEase(Ease.OutQuad)
                .OnStart(() =>
                 {
                     this.sibaSkeletonGraphic.AnimationState.SetAnimation(0, "Jump", false).TimeScale = 2.0f;
                     this.sibaSkeletonGraphic.AnimationState.AddAnimation(0, "Idle", true, 0.0f).TimeScale = 1.0f;
                 })
                .OnComplete(() =>
                 {
                     this.developer02JumpLock = false;
                 });
            this.developer02JumpLock = true;
        }

        /// <summary>
        /// Jump Event.
        /// </summary>
        public void OnClickDeveloper03()
        {
            if(this.developer03JumpLock)
            {
                return;
            }

            FXPlayer.Instance.Source = FXCategory.Oh;
            this.cheatKeyList.Add("C");
            this.CheckKey();
            Vector2 jumpPosition = this.dogbeeSkeletonGraphic.GetComponent<RectTransform>().anchoredPosition;
            this.dogbeeSkeletonGraphic.GetComponent<RectTransform>().DOJumpAnchorPos(jumpPosition, 75.0f, 1, 0.5f)
                .SetEase(Ease.OutQuad)
                .OnStart(() =>
                 {
                     this.dogbeeSkeletonGraphic.AnimationState.SetAnimation(0, "Jump", false).TimeScale = 2.0f;
                     this.dogbeeSkeletonGraphic.AnimationState.AddAnimation(0, "Idle", true, 0.0f).TimeScale = 1.0f;
                 })
                .OnComplete(() =>
                 {
                     this.developer03JumpLock = false;
                 });
            this.developer03JumpLock = true;
        }

        /// <summary>
        /// Check Key.
        /// </summary>
        public void CheckKey()
        {
            // Example: taps C, A, B give CAB, which shows the greeting. One more A gives CABA,
            // which also shows the save-data dump.
            StringBuilder cheatKeyString = new StringBuilder();

            for(int i = 0; i < this.cheatKeyList.Count; i++)
            {
                cheatKeyString.Append(this.cheatKeyList[i]);
            }

            if(cheatKeyString.ToString().Equals(HELLOKEY))
            {
                this.developerMessage.text = "Hello!! Developer";
            }

            // The greeting and dump branches leave the list intact, so a sequence can keep growing
            // from CAB to CABA and on toward the longer keys.
            if(cheatKeyString.ToString().Equals(DEVELOPERKEY))
            {
                this.PrintSystemLog();
                this.developerMessage.text = "Are You Developer?";
            }

            // The keys differ in length, so at most one matches per call. The reset and unlock
            // branches clear the list so a new sequence can start.
            if(cheatKeyString.ToString().Equals(RESETKEY))
            {
                LocalFileSystem<FileSystem, GameData>.Instance.Initialize();
                this.cheatKeyList.Clear();
                this.developerMessage.text = "Reset GameData";
            }

            if(cheatKeyString.ToString().Equals(OPENKEY))
            {
                LocalFileSystem<FileSystem, GameData>.Instance.OpenAllContents();
                this.cheatKeyList.Clear();
                this.developerMessage.text = "Open All Stage";
            }
        }

        private void OnEnable()
        {
            this.canvas = GetComponentInParent<Canvas>();
            // Clearing here means a sequence cannot carry over from a previous visit to the scene.
            this.cheatKeyList.Clear();
            this.developerMessage.text = string.Empty;
        }

        private void PrintSystemLog()
        {
            this.systemLog.gameObject.SetActive(true);
            // Makes systemLog visible, where nothing in this class hides it again, and fills it
            // with the save data's Print output.
            this.systemLog.text = LocalFileSystem<FileSystem, GameData>.Instance.Print();
        }
    }
}
