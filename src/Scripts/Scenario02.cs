/*
 * Plays the scene at the squirrel's house as a single coroutine. Play starts the story music and
 * StartActionScene01, which places Duffy and the squirrel, opens the blind and lets them trade
 * speech-bubble props with fixed waits. Both then leave through Exit, the blind closes, and
 * CleanUpScene01 calls StoryControl.OnClickButtonPass. Duffy's bubbles go through PopUpSomething01
 * and the squirrel's through PopUpSomething02, with the enum cast to int.
 */
using System.Collections;
using UnityEngine;

namespace RunawayDuffy
{
    /// <summary>
    /// シナリオ２［現場・リス監査］
    /// </summary>
    public sealed class Scenario02 : ScenarioPlayer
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
        /// ドゥーフィーの吹き出しアイテム
        /// </summary>
        private enum DuffyProp
        {
            /// <summary>
            /// NonWatermelon is 0, Apple 1, Watermelon 2 and Annoyance 3.
            /// </summary>
            NonWatermelon,
            Apple,
            Watermelon,
            Annoyance
        }

        /// <summary>
        /// お姉さんリスの吹き出しアイテム
        /// </summary>
        private enum SquirrelProp
        {
            /// <summary>
            /// Question is 0, Sweat 1 and SquirrelHouse 2.
            /// </summary>
            Question,
            Sweat,
            SquirrelHouse
        }

        /// <summary>
        /// ドゥーフィーのスタート位置
        /// </summary>
        private Vector2 duffyStartPosition = new Vector2(-725f, -27f);

        /// <summary>
        /// お姉さんリスのスタート位置
        /// </summary>
        private Vector2 squirrelStartPosition = new Vector2(185f, -27f);

        /// <summary>
        /// 再生
        /// </summary>
        public override void Play()
        {
            BGMPlayer.Instance.Play(BGMCategory.STORY_THEMA, true);
            this.StartCoroutine("StartActionScene01");
        }

        /// <summary>
        /// シナリオ1のセットアップ
        /// </summary>
        protected override void SetUpScene01()
        {
            this.Background.Type = StoryBackground.BackgroundCategory.MorningSquirrelHouse;
            this.duffy.gameObject.SetActive(true);
            this.squirrel.gameObject.SetActive(true);
            this.duffy.SetPosition(this.duffyStartPosition);
            this.squirrel.SetPosition(this.squirrelStartPosition);
            // The squirrel is turned during setup, before the blind opens.
            this.squirrel.Turn();
            this.SetBlindOn();
        }

        /// <summary>
        /// シナリオ1のクリーンアップ
        /// </summary>
        protected override void CleanUpScene01()
        {
            // Clean-up here consists only of the hand-off to StoryControl.
            SoldeTro.SceneControl<StoryControl>.Instance.OnClickButtonPass();
        }

        /// <summary>
        /// 開始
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
            this.PopUpSomething01((int)DuffyProp.Annoyance, this.duffy.LeftPopUpPosition, ActorDirection.Right, 0.8f); 
            this.duffy.GetAngry();
            yield return new WaitForSeconds(0.8f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            // ActorSquirrel.Walk steps one Stride from the current anchored position and makes
            // localScale.x negative: from x 185 with Stride 130, the target is x 55.
            this.squirrel.Walk(ActorDirection.Left);
            yield return new WaitForSeconds(1f);
            this.PopUpSomething02((int)SquirrelProp.Question, this.squirrel.LeftPopUpPosition, ActorDirection.Right, 1f);
            this.squirrel.Talk();
            yield return new WaitForSeconds(1f);
            this.squirrel.Idle();
            yield return new WaitForSeconds(1f);
            // Three 1.2 s item bubbles follow, Apple, Watermelon and then NonWatermelon, each with
            // a 0.5 s idle gap.
            this.PopUpSomething01((int)DuffyProp.Apple, this.duffy.RightPopUpPosition, ActorDirection.Left, 1.2f);
            this.duffy.Talk();
            yield return new WaitForSeconds(1.2f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.PopUpSomething01((int)DuffyProp.Watermelon, this.duffy.RightPopUpPosition, ActorDirection.Left, 1.2f);
            this.duffy.Talk();
            yield return new WaitForSeconds(1.2f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.PopUpSomething01((int)DuffyProp.NonWatermelon, this.duffy.RightPopUpPosition, ActorDirection.Left, 1.2f);
            this.duffy.Talk();
            yield return new WaitForSeconds(1.2f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.PopUpSomething01((int)DuffyProp.Annoyance, this.duffy.RightPopUpPosition, ActorDirection.Left, 1f);
            this.duffy.GetAngry();
            yield return new WaitForSeconds(1f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.PopUpSomething02((int)SquirrelProp.Sweat, this.squirrel.RightPopUpPosition, ActorDirection.Left, 1.5f);
            // Embarrass activates the overlay, whose own tween lasts 0.75 s and then hides it; the
            // 1.5 s wait covers both that tween and the Sweat bubble.
            this.squirrel.Embarrass();
            yield return new WaitForSeconds(1.5f);
            this.squirrel.Idle();
            yield return new WaitForSeconds(1f);
            this.PopUpSomething02((int)SquirrelProp.SquirrelHouse, this.squirrel.LeftPopUpPosition, ActorDirection.Right, 1f);
            this.squirrel.Talk();
            yield return new WaitForSeconds(1f);
            this.squirrel.Idle();
            yield return new WaitForSeconds(1f);
            this.squirrel.Turn();
            yield return new WaitForSeconds(0.5f);
            // Walking right makes scale x positive again and aims one stride right, for example
            // from 55 back to 185.
            this.squirrel.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.squirrel.Idle();
            yield return new WaitForSeconds(0.5f);
            // The squirrel exits before Duffy's final three steps.
            this.squirrel.Exit();
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            this.duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            this.duffy.Exit();
            yield return new WaitForSeconds(0.5f);
            this.DrawBlind(false);
            yield return new WaitForSeconds(1f);
            this.CleanUpScene01();
            this.StopCoroutine("StartActionScene01");
        }
    }
}
