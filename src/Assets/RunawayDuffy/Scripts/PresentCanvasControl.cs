/*
 * Drives the present screen. An idle loop shakes the closed box at random until OnPlayPresent
 * grants coins through PresentControl and plays the opening sequence. When that sequence ends, the
 * coin total and return button appear, and a periodically shaking gacha button appears if the
 * player can afford the default machine. The gacha buttons shake the machine for the length of its
 * sound effect and then open the gacha scene, passing on the scene that led here.
 */
namespace RunawayDuffy
{
    using DG.Tweening;
    using SoldeTro;
    using Spine.Unity;
    using System;
    using System.Collections;
    using UnityEngine;
    using UnityEngine.UI;

    public class PresentCanvasControl : MonoBehaviour
    {
        [SerializeField]
        private SkeletonAnimation presentSkeletonAnimation;

        [SerializeField]
        private RectTransform getCoinPanel;

        [SerializeField]
        private ParticleSystem poppingEffectParticleSystem;

        [SerializeField]
        private ParticleSystem goldFallingParticleSystem;

        [SerializeField]
        private GameObject coinPanel;

        [SerializeField]
        private GameObject returnButton;

        [SerializeField]
        private GameObject gachaButton;

        [SerializeField]
        private GameObject waitingMessage;

        /// <summary>
        /// Once set, this stays true for the life of this component, so a second tap does nothing
        /// and coins are granted at most once per screen.
        /// </summary>
        private bool presentLock = false;

        public void OnPlayPresent()
        {
            if (!this.presentLock)
            {
                // Stops the idle box shaking so it cannot override the Open animation.
                this.StopAllCoroutines();

                this.presentLock = true;
                this.StartCoroutine(this.PlayPresent());
                
                // GetPresent adds the coins and resets the present timer immediately. The sequence
                // later shows a coin total that already includes them.
                this.getCoinPanel.GetComponentInChildren<Text>().text = PresentControl.GetPresent().ToString();
            }
        }

        public void OnReturnPreviousScene()
        {
            // Coming from the result screen, the current coin total, which already includes the
            // present, becomes the result screen's old-coins value before its message panel opens.
            // Any other origin goes to the costume loading scene.
            if (SceneControl<PresentControl>.PreviousScene == SceneCategory.Result)
            {
                ResultControl.OldCoins = LocalFileSystem<FileSystem, GameData>.FileData.Coin;
                ResultControl.CallPanel(ResultControl.PanelCategory.Message);
            }
            else
            {
                LoadingCostumeControl.CallCostume(CostumeCategory.NONE, SceneCategory.Present);
            }
        }

        public void OnClickButtonGacha()
        {
            // Both gacha buttons run the same sequence: shake now, and pass the shake length to
            // Utility.DelayAction along with the switch to the gacha machine.
            this.StartCoroutine(Utility.DelayAction(this.ShakeMachineImmediately(), () => GachaCanvasControl.CallGachaMachine(SceneControl<PresentControl>.PreviousScene)));
        }

        public void OnClickButtonGachaHalloween()
        {
            this.StartCoroutine(Utility.DelayAction(this.ShakeMachineImmediately(), () => GachaCanvasControl.CallGachaMachine(SceneControl<PresentControl>.PreviousScene)));
        }

        /// <summary>
        /// The effect's returned length becomes the shake duration, so the sound and the movement
        /// end together.
        /// </summary>
        private float ShakeMachineImmediately()
        {
            var delay = FXPlayer.Instance.Play(FXCategory.MachineShake);
            // Position shake uses strength 10 and vibrato 100. The scale shake uses strength 0.1,
            // vibrato 100 and randomness 180.
            this.gachaButton.GetComponent<RectTransform>().DOShakeAnchorPos(delay, 10f, 100);
            this.gachaButton.GetComponent<RectTransform>().DOShakeScale(delay, 0.1f, 100, 180f);
            return delay;
        }

        /// <summary>
        /// Shakes the machine every 4 seconds until it is stopped, for example by
        /// StopAllCoroutines.
        /// </summary>
        private IEnumerator ShakeMachine()
        {
            while (true)
            {
                yield return new WaitForSeconds(4f);
                this.ShakeMachineImmediately();
            }
        }

        /// <summary>
        /// Same loop as ShakeMachine, with an extra half-second wait before the first 4-second
        /// pause.
        /// </summary>
        private IEnumerator ShakeHalloweenMachine()
        {
            yield return new WaitForSeconds(0.5f);

            while (true)
            {
                yield return new WaitForSeconds(4f);
                this.ShakeMachineImmediately();
            }
        }

        private void Start()
        {
            // The pause between idle shakes is drawn once per Start, somewhere from 1 to 3
            // seconds.
            this.StartCoroutine(this.IdlePresent(1f + (UnityEngine.Random.value * 2f)));
        }

        private IEnumerator IdlePresent(float moveDelay)
        {
            while (true)
            {
                yield return new WaitForSeconds(moveDelay);
                // The bound Random.Range(1, 3) is redrawn on every loop check and is 1 or 2. Index
                // 0 always passes and index 1 passes only when 2 is drawn, so each burst has one
                // or two shakes.
                for (int i = 0; i < UnityEngine.Random.Range(1, 3); i++)
                {
                    // The Idle animation plays at 4x speed, with a 0.20825-second wait between
                    // shakes.
                    this.presentSkeletonAnimation.state.SetAnimation(0, "Idle", false).TimeScale = 4f;
                    FXPlayer.Instance.Source = FXCategory.BoxShake;
                    yield return new WaitForSeconds(0.20825f);
                }
            }
        }

        private IEnumerator PlayPresent()
        {
            // The timeline runs: Open at 3x speed, 0.475 s later gold effects and a 0.2 s shrink
            // of the box, then the coin panel scales in over 0.3 s, and 1 s later the totals and
            // buttons appear, about 1.7 s in all.
            this.presentSkeletonAnimation.state.SetAnimation(0, "Open", false).TimeScale = 3f;
            yield return new WaitForSeconds(0.475f);
            FXPlayer.Instance.Source = FXCategory.DropGold01;
            this.poppingEffectParticleSystem.Play();
            this.goldFallingParticleSystem.Play();
            this.presentSkeletonAnimation.transform.DOScale(0, 0.2f);
            yield return new WaitForSeconds(0.2f);
            this.getCoinPanel.gameObject.SetActive(true);
            // The panel starts at zero scale so the tween grows it from nothing to full size.
            this.getCoinPanel.localScale = Vector3.zero;
            this.getCoinPanel.DOScale(1f, 0.3f).SetEase(Ease.InQuad);
            yield return new WaitForSeconds(1f);
            this.coinPanel.SetActive(true);
            // Reads the saved coin total, which includes the amount granted in OnPlayPresent.
            this.coinPanel.GetComponentInChildren<Text>().text = LocalFileSystem<FileSystem, GameData>.FileData.Coin.ToString();
            this.returnButton.SetActive(true);
            this.waitingMessage.SetActive(true);
            this.OpenGachaButton();
            // The coin achievement is checked only after the new total is shown.
            AchievementControl.CheckAchievement(AchievementControl.AchievementName.Millionaire);
        }

        private void OpenGachaButton()
        {
            // The gacha button is shown and its shake loop started only when the player can afford
            // the default machine.
            if (GachaProcessor.IsEnoughCoin(GachaMachineType.Default))
            {
                this.gachaButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(-100f, 0);
                this.gachaButton.SetActive(true);
                // Started by name, this loop runs every 4 seconds until stopped.
                this.StartCoroutine("ShakeMachine");
            }
        }
    }
}
