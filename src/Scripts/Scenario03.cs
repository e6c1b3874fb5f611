/*
 * Plays two chained scenes. The first is at the squirrel's house with Duffy and the squirrel
 * already seated; the second is in the evening, with Duffy alone and his mother appearing briefly
 * as a ghost. Play starts the story music and StartActionScene01, whose CleanUpScene01 hides the
 * squirrel and starts StartActionScene02. CleanUpScene02 then hides the mother, sets the blind and
 * calls StoryControl.OnClickButtonPass. Duffy's props go through PopUpSomething01 and the others'
 * through PopUpSomething02, as enum values cast to int.
 */
using System.Collections;
using UnityEngine;

namespace RunawayDuffy
{
    /// <summary>
    /// シナリオ３［飼犬のハチ・またもや珍事］
    /// </summary>
    public sealed class Scenario03 : ScenarioPlayer
    {
        /// <summary>
        /// ドゥーフィー
        /// </summary>
        [SerializeField]
        private ActorDuffy duffy;

        /// <summary>
        /// リス
        /// </summary>
        [SerializeField]
        private ActorSquirrel squirrel;

        /// <summary>
        /// ドゥーフィーのお母さん
        /// </summary>
        [SerializeField]
        private ActorMother mother;

        /// <summary>
        /// ドゥーフィーの吹き出しアイテム
        /// </summary>
        private enum DuffyProp
        {
            /// <summary>
            /// Annoyance is 0, Dog 1 and Wrong 2.
            /// </summary>
            Annoyance,
            Dog,
            Wrong
        }

        /// <summary>
        /// お母さんの吹き出しアイテム
        /// </summary>
        private enum MotherSayProp
        {
            /// <summary>
            /// Numbering starts at 3, so Dog sends 3 and NonDog sends 4 to PopUpSomething02.
            /// </summary>
            Dog = 3,
            NonDog
        }

        /// <summary>
        /// リスの吹き出しアイテム
        /// </summary>
        private enum SquirrelProp
        {
            /// <summary>
            /// Mother is 0, DuffyWithMother 1 and Sweat 2; these share PopUpSomething02 with
            /// MotherSayProp, whose values begin at 3.
            /// </summary>
            Mother,
            DuffyWithMother,
            Sweat
        }

        /// <summary>
        /// ドゥーフィーの椅子の位置
        /// </summary>
        private Vector2 duffyChairPosition = new Vector2(-365f, -185f);
        /// <summary>
        /// Where Duffy lands when jumping down: 30 units right of and 68 below the chair position.
        /// </summary>
        private Vector2 duffyChairBottomPosition = new Vector2(-335f, -253f);

        /// <summary>
        /// リスの椅子の位置
        /// </summary>
        private Vector2 squirrelChairPosition = new Vector2(10f, -185f);

        /// <summary>
        /// ドゥーフィーのスタート位置
        /// </summary>
        private Vector2 duffyStartPosition = new Vector2(-205f, -27f);

        /// <summary>
        /// お母さんのスタート位置
        /// </summary>
        private Vector2 motherStartPosition = new Vector2(315f, -27f);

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
            this.Background.Type = StoryBackground.BackgroundCategory.SquirrelHouse;
            this.duffy.gameObject.SetActive(true);
            // Duffy starts this scene already on his chair rather than walking in.
            this.duffy.SetPosition(this.duffyChairPosition);
            this.squirrel.gameObject.SetActive(true);
            this.squirrel.SetPosition(this.squirrelChairPosition);
            // The squirrel is turned before the blind opens and turned again during Duffy's walk
            // out.
            this.squirrel.Turn();
            this.SetBlindOn();
        }

        /// <summary>
        /// シナリオ１のクリーンアップ
        /// </summary>
        protected override void CleanUpScene01()
        {
            // The squirrel is hidden before scene 2, where it takes no part.
            this.squirrel.gameObject.SetActive(false);
            // Scene 2 starts from here, and Duffy stays active.
            this.StartCoroutine("StartActionScene02");
        }

        /// <summary>
        /// シナリオ１開始
        /// </summary>
        protected override IEnumerator StartActionScene01()
        {
            this.SetUpScene01();
            this.RollBlind(false);
            yield return new WaitForSeconds(1f);
            this.PopUpSomething02((int)SquirrelProp.Mother, this.squirrel.LeftPopUpPosition, ActorDirection.Right, 1.5f);
            this.squirrel.Talk();
            yield return new WaitForSeconds(1.5f);
            this.squirrel.Idle();
            yield return new WaitForSeconds(1f);
            this.PopUpSomething02((int)SquirrelProp.DuffyWithMother, this.squirrel.LeftPopUpPosition, ActorDirection.Right, 1.5f);
            this.squirrel.Talk();
            yield return new WaitForSeconds(1.5f);
            this.squirrel.Idle();
            yield return new WaitForSeconds(1f);
            this.PopUpSomething01((int)DuffyProp.Annoyance, this.duffy.RightPopUpPosition, ActorDirection.Left, 1.2f);
            this.duffy.GetAngry();
            yield return new WaitForSeconds(1.2f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.duffy.Jump(this.duffyChairBottomPosition);
            yield return new WaitForSeconds(0.6f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            // Turn and Idle are called in the same frame as Duffy's next step.
            this.squirrel.Turn();
            this.squirrel.Idle();
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.duffy.Exit();
            yield return new WaitForSeconds(1f);
            this.PopUpSomething02((int)SquirrelProp.Sweat, this.squirrel.LeftPopUpPosition, ActorDirection.Right, 2f);
            // Embarrass shows the squirrel's overlay for its own 0.75 s, while the Sweat bubble
            // lasts 2 s.
            this.squirrel.Embarrass();
            yield return new WaitForSeconds(2f);
            this.DrawBlind(false);
            yield return new WaitForSeconds(1f);
            this.CleanUpScene01();
            this.StopCoroutine("StartActionScene01");
        }

        /// <summary>
        /// シナリオ２のセットアップ
        /// </summary>
        private void SetUpScene02()
        {
            // Evening background. The mother is not activated here; she enters later through
            // AppearScaling.
            this.Background.Type = StoryBackground.BackgroundCategory.EveningSquirrelHouse;
            this.duffy.gameObject.SetActive(true);
            this.duffy.SetPosition(this.duffyStartPosition);
            this.SetBlindOn();
        }

        /// <summary>
        /// シナリオ２開始
        /// </summary>
        private IEnumerator StartActionScene02()
        {
            this.SetUpScene02();
            this.RollBlind(false);
            yield return new WaitForSeconds(1f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            // The Dog bubble and Think last 6.6 s, so they stay up while the mother appears and
            // speaks both her lines: 1.5 + 0.5 + 1.2 + 0.8 + 1.5 + 0.5 = 6.0 s pass before
            // DisappearScaling.
            this.PopUpSomething01((int)DuffyProp.Dog, this.duffy.LeftPopUpPosition, ActorDirection.Right, 6.6f);
            this.duffy.Think(6.6f);
            yield return new WaitForSeconds(1.5f);
            // The mother appears at (315, -27) with a 0.5 s argument, and SetGhost is applied
            // right after.
            this.mother.AppearScaling(this.motherStartPosition, 0.5f);
            this.mother.SetGhost();
            yield return new WaitForSeconds(0.5f);
            // Her bubbles are lowered by 20 units: Vector2.down * 20 is (0, -20), which is added
            // to LeftPopUpPosition.
            this.PopUpSomething02((int)MotherSayProp.Dog, this.mother.LeftPopUpPosition + Vector2.down * 20f, ActorDirection.Right, 1.2f);
            this.mother.Talk();
            yield return new WaitForSeconds(1.2f);
            this.mother.Idle();
            yield return new WaitForSeconds(0.8f);
            this.PopUpSomething02((int)MotherSayProp.NonDog, this.mother.LeftPopUpPosition + Vector2.down * 20f, ActorDirection.Right, 1.5f);
            this.mother.Talk();
            yield return new WaitForSeconds(1.5f);
            this.mother.Idle();
            yield return new WaitForSeconds(0.5f);
            this.mother.DisappearScaling();
            yield return new WaitForSeconds(1f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.PopUpSomething01((int)DuffyProp.Wrong, this.duffy.LeftPopUpPosition, ActorDirection.Right, 1f);
            this.duffy.GetAngry();
            // The Wrong bubble gets 1 s, but Idle comes after only 0.5 s.
            yield return new WaitForSeconds(0.5f);
            this.duffy.Idle();
            yield return new WaitForSeconds(1f);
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
            this.DrawBlind(false);
            yield return new WaitForSeconds(1f);
            this.CleanUpScene02();
            this.StopCoroutine("StartActionScene01");
        }

        /// <summary>
        /// シナリオ２のクリーンアップ
        /// </summary>
        private void CleanUpScene02()
        {
            // The mother is hidden again after her DisappearScaling in scene 2.
            this.mother.gameObject.SetActive(false);
            this.SetBlindOn();
            SoldeTro.SceneControl<StoryControl>.Instance.OnClickButtonPass();
        }
    }
}
