/*
 * Plays two chained scenes. In StartActionScene01, started by Play along with the story music,
 * Duffy walks to his chair, jumps up, trades speech-bubble props with his mother, jumps down and
 * walks off. CleanUpScene01 starts StartActionScene02 on a new background, where Duffy walks
 * alone, thinks of the squirrel and leaves. Only CleanUpScene02 calls
 * StoryControl.OnClickButtonPass. The enums are cast to int for PopUpSomething01 and
 * PopUpSomething02, so member order sets each index sent.
 */
using System.Collections;
using UnityEngine;

namespace RunawayDuffy
{
    /// <summary>
    /// シナリオ１［珍事・スイカは飛ぶ］
    /// </summary>
    public sealed class Scenario01 : ScenarioPlayer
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
        /// ドゥーフィーの吹き出しアイテム
        /// </summary>
        private enum DuffyProps
        {
            /// <summary>
            /// Watermelon is 0, Annoyance 1 and Squirrel 2; all are shown through PopUpSomething01.
            /// </summary>
            Watermelon,
            Annoyance,
            Squirrel
        }

        /// <summary>
        /// お母さんの吹き出しアイテム
        /// </summary>
        private enum MotherProp
        {
            /// <summary>
            /// NonWatermelon is 0 and goes through PopUpSomething02.
            /// </summary>
            NonWatermelon
        }

        /// <summary>
        /// ドゥーフィーのスタート位置
        /// </summary>
        private Vector2 duffyStartPosition = new Vector2(-725f, -253f);

        /// <summary>
        /// ドゥーフィーの椅子の位置
        /// </summary>
        private Vector2 duffyChairPosition = new Vector2(-365f, -185f);

        /// <summary>
        /// Target of Duffy's jump down from the chair: 30 units right of and 68 below
        /// duffyChairPosition, on the same y as duffyStartPosition.
        /// </summary>
        private Vector2 duffyChairBottomPosition = new Vector2(-335f, -253f);

        /// <summary>
        /// お母さんの椅子の位置
        /// </summary>
        private Vector2 motherChairPosition = new Vector2(0f, -185f);

        /// <summary>
        /// Duffy's starting point in scene 2.
        /// </summary>
        private Vector2 duffyOutPosition = new Vector2(-216f, -27f);

        /// <summary>
        /// 再生
        /// </summary>
        public override void Play()
        {
            BGMPlayer.Instance.Play(BGMCategory.STORY_THEMA, true);
            this.StartCoroutine("StartActionScene01");
        }

        /// <summary>
        /// シナリオ１のセットアップ
        /// </summary>
        protected override void SetUpScene01()
        {
            // Both actors are activated and placed before SetBlindOn, so the stage is set before
            // the coroutine opens the blind.
            this.duffy.gameObject.SetActive(true);
            this.mother.gameObject.SetActive(true);
            this.Background.Type = StoryBackground.BackgroundCategory.DuffyHouse;
            this.duffy.SetPosition(this.duffyStartPosition);
            this.mother.SetPosition(this.motherChairPosition);
            this.SetBlindOn();
        }

        /// <summary>
        /// シナリオ１のクリーンアップ
        /// </summary>
        protected override void CleanUpScene01()
        {
            this.mother.Walkout();
            this.SetBlindOn();
            // Scene 2 is started from here by name.
            this.StartCoroutine("StartActionScene02");
        }

        /// <summary>
        /// さっさと食えよ
        /// </summary>
        protected override IEnumerator StartActionScene01()
        {
            this.SetUpScene01();
            this.RollBlind(false);
            yield return new WaitForSeconds(1f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.8f);
            // Three walks with waits of 0.5 s, 0.5 s and 0.8 s come before this jump to the chair
            // position, and 0.6 s follows before Idle.
            this.duffy.Jump(this.duffyChairPosition);
            yield return new WaitForSeconds(0.6f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.PopUpSomething01((int)DuffyProps.Watermelon, this.duffy.RightPopUpPosition, ActorDirection.Left, 1.5f); 
            this.duffy.Talk();
            yield return new WaitForSeconds(1.5f);
            this.duffy.Idle();
            yield return new WaitForSeconds(1f);
            this.PopUpSomething02((int)MotherProp.NonWatermelon, this.mother.LeftPopUpPosition, ActorDirection.Right, 1.5f);
            this.mother.Talk();
            yield return new WaitForSeconds(1.5f);
            this.mother.Idle();
            yield return new WaitForSeconds(1f);
            // This Annoyance bubble uses Duffy's left pop-up position facing Right, unlike his
            // earlier right-side bubble facing Left.
            this.PopUpSomething01((int)DuffyProps.Annoyance, this.duffy.LeftPopUpPosition, ActorDirection.Right, 1.7f);
            this.duffy.GetAngry();
            yield return new WaitForSeconds(1.7f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.duffy.Jump(this.duffyChairBottomPosition);
            yield return new WaitForSeconds(0.45f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            // The mother turns at the same moment as Duffy's fourth step, with no wait between the
            // two calls.
            this.mother.Turn();
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            // The Annoyance prop is shown a second time, with a shorter 1.2 s duration.
            this.PopUpSomething01((int)DuffyProps.Annoyance, this.duffy.LeftPopUpPosition, ActorDirection.Right, 1.2f);
            this.duffy.GetAngry();
            yield return new WaitForSeconds(1.2f);
            this.duffy.Idle();
            yield return new WaitForSeconds(1f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.6f);
            this.DrawBlind(false);
            yield return new WaitForSeconds(1f);
            // CleanUpScene01 runs after the blind has had 1 s to close, and it is what starts
            // scene 2.
            this.CleanUpScene01();
            this.StopCoroutine("StartActionScene01");
        }

        /// <summary>
        /// シナリオ２のセットアップ
        /// </summary>
        private void SetUpScene02()
        {
            // Duffy stays active from scene 1, so scene 2 only changes the background and his
            // position.
            this.Background.Type = StoryBackground.BackgroundCategory.MorningDuffyHouse;
            this.duffy.SetPosition(this.duffyOutPosition);
            this.SetBlindOn();
        }

        /// <summary>
        /// シナリオ２のクリーンアップ
        /// </summary>
        private void CleanUpScene02()
        {
            this.SetBlindOn();
            // This is the final hand-off to StoryControl for both scenes.
            SoldeTro.SceneControl<StoryControl>.Instance.OnClickButtonPass();
        }

        /// <summary>
        /// シナリオ２開始
        /// </summary>
        private IEnumerator StartActionScene02()
        {
            this.SetUpScene02();
            this.RollBlind(false);
            yield return new WaitForSeconds(1f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(1f);
            // The 2.3 s bubble and Think outlast the 1.6 s wait before Idle; the next 0.9 s wait
            // brings the pause to 2.5 s before Duffy walks on.
            this.PopUpSomething01((int)DuffyProps.Squirrel, this.duffy.LeftPopUpPosition, ActorDirection.Right, 2.3f);
            this.duffy.Think(2.3f);
            yield return new WaitForSeconds(1.6f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.9f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            // The blind is drawn after five steps, each followed by a 0.5 s wait.
            this.DrawBlind(false);
            yield return new WaitForSeconds(1f);
            this.CleanUpScene02();
            this.StopCoroutine("StartActionScene02");
        }
    }
}
