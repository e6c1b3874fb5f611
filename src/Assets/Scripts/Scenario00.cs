/*
 * Plays the morning story scene as one timed coroutine. Play starts the story music and
 * StartActionScene01, which sets the stage, opens the blind and steps Duffy and his mother through
 * walks, animations and speech-bubble props with fixed waits. It then closes the blind and runs
 * CleanUpScene01, which hands control back through StoryControl.OnClickButtonPass. The prop enums
 * are cast to int for PopUpSomething01 (Duffy's bubbles) and PopUpSomething02 (the mother's), so
 * their member order decides the indices sent.
 */
using System.Collections;
using UnityEngine;

namespace RunawayDuffy
{
    /// <summary>
    /// シナリオ０［朝の出来事・不可解な珍事件］
    /// </summary>
    public class Scenario00 : ScenarioPlayer
    {
        /// <summary>
        /// ドゥーフィー
        /// </summary>
        [SerializeField]
        private ActorDuffy duffy;

        /// <summary>
        /// ドゥーフィーのお母さん
        /// </summary>
        [SerializeField]
        private ActorMother mother;

        /// <summary>
        /// 吹き出しアイテム
        /// </summary>
        private enum DuffyProps
        {
            /// <summary>
            /// Mother is 0 and BlockQuestion is 1.
            /// </summary>
            Mother,
            BlockQuestion
        }
        
        /// <summary>
        /// 吹き出しアイテム
        /// </summary>
        private enum MotherProp
        {
            /// <summary>
            /// Duffy is 0, Block 1, Exclamation 2 and FollowMe 3.
            /// </summary>
            Duffy,
            Block,
            Exclamation,
            FollowMe
        }

        /// <summary>
        /// ドゥーフィーのスタート位置
        /// </summary>
        private Vector2 duffyStartPosition = new Vector2(-216f, -27f);

        /// <summary>
        /// お母さんの椅子の位置
        /// </summary>
        private Vector2 motherChairPosition = new Vector2(174f, -27f);

        /// <summary>
        /// 再生
        /// </summary>
        public override void Play()
        {
            BGMPlayer.Instance.Play(BGMCategory.STORY_THEMA, true);
            // The coroutine is started by its name string, and CleanUpScene01 runs at its end.
            this.StartCoroutine("StartActionScene01");
        }

        /// <summary>
        /// シナリオ１のセットアップ
        /// </summary>
        protected override void SetUpScene01()
        {
            // Only the mother is activated here; the coroutine activates and places Duffy later,
            // after his mother's first line.
            this.mother.gameObject.SetActive(true);
            this.Background.Type = StoryBackground.BackgroundCategory.MorningDuffyHouse;
            this.mother.SetPosition(this.motherChairPosition);
            // SetBlindOn comes after the background and position are set, and the coroutine then
            // calls RollBlind(false).
            this.SetBlindOn();
        }

        /// <summary>
        /// シナリオ１のクリーンアップ
        /// </summary>
        protected override void CleanUpScene01()
        {
            this.mother.Walkout();
            this.SetBlindOn();
            // This is the last step of the scenario: control passes to the StoryControl scene
            // instance.
            SoldeTro.SceneControl<StoryControl>.Instance.OnClickButtonPass();
        }

        /// <summary>
        /// ドゥーフィー外出しないよ
        /// </summary>
        protected override IEnumerator StartActionScene01()
        {
            this.SetUpScene01();
            this.RollBlind(false);
            yield return new WaitForSeconds(1f);
            // The duration argument of each pop-up here matches the wait that follows, 1 s in this
            // case, before the speaker returns to Idle.
            this.PopUpSomething02((int)MotherProp.Duffy, this.mother.LeftPopUpPosition, ActorDirection.Right, 1f);
            this.mother.Talk();
            yield return new WaitForSeconds(1f);
            this.mother.Idle();
            yield return new WaitForSeconds(1f);
            // Duffy enters only now, after the mother's first bubble and two seconds of waiting.
            this.duffy.gameObject.SetActive(true);
            this.duffy.SetPosition(this.duffyStartPosition);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.PopUpSomething01((int)DuffyProps.Mother, this.duffy.RightPopUpPosition, ActorDirection.Left, 0.75f); 
            this.duffy.Talk();
            yield return new WaitForSeconds(0.75f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Idle();
            yield return new WaitForSeconds(1f);
            this.PopUpSomething01((int)DuffyProps.BlockQuestion, this.duffy.RightPopUpPosition, ActorDirection.Left, 2.3f);
            // The bubble and Think both get 2.3 s, while Idle follows after only 2 s of waiting.
            this.duffy.Think(2.3f);
            yield return new WaitForSeconds(2f);
            this.duffy.Idle();
            yield return new WaitForSeconds(2f);
            this.PopUpSomething02((int)MotherProp.Block, this.mother.LeftPopUpPosition, ActorDirection.Right, 1.5f);
            this.mother.Think();
            yield return new WaitForSeconds(1.5f);
            this.mother.Idle();
            yield return new WaitForSeconds(1f);
            this.PopUpSomething02((int)MotherProp.Exclamation, this.mother.LeftPopUpPosition, ActorDirection.Right, 0.75f);
            this.mother.BeHappy(0.75f);
            yield return new WaitForSeconds(0.5f);
            this.mother.Idle();
            yield return new WaitForSeconds(1f);
            this.PopUpSomething02((int)MotherProp.FollowMe, this.mother.LeftPopUpPosition, ActorDirection.Right, 1f);
            this.mother.Talk();
            yield return new WaitForSeconds(1f);
            this.mother.Idle();
            yield return new WaitForSeconds(1f);
            this.duffy.BeHappy(1f);
            yield return new WaitForSeconds(1f);
            // The mother turns and waits 0.5 s. The two then alternate four Walk calls each, 0.25
            // s apart, ending with Duffy's step.
            this.mother.Turn();
            yield return new WaitForSeconds(0.5f);
            this.mother.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            this.mother.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            this.mother.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            this.mother.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            this.duffy.Walk(ActorDirection.Right);
            // The blind is drawn right after Duffy's last step, and the 1 s wait lets it close
            // before clean-up.
            this.DrawBlind(false);
            yield return new WaitForSeconds(1f);
            this.CleanUpScene01();
            this.StopCoroutine("StartActionScene01");
        }
    }
}
