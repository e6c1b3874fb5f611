/*
 * Plays one night-forest story scene with Duffy and the dog. Play starts the story music looping
 * and launches StartActionScene01 by name as a coroutine. That coroutine calls SetUpScene01 to
 * activate and place both actors and set the blind. It then rolls the blind and runs a fixed
 * timeline of walks, pop-ups and reactions separated by WaitForSeconds pauses. At the end it draws
 * the blind and calls CleanUpScene01, which sets the blind on again and calls StoryControl's
 * OnClickButtonPass.
 */
using SoldeTro;
using System.Collections;
using UnityEngine;

namespace RunawayDuffy
{
    public sealed class Scenario04 : ScenarioPlayer
    {
        [SerializeField]
        private ActorDuffy duffy;
        [SerializeField]
        private ActorDog dog;

        /// <summary>
        /// Anchored positions applied through SetPosition; Duffy starts 770 units left of the dog
        /// (-725 against 45) on the same y of -27.
        /// </summary>
        private Vector2 duffyStartPosition = new Vector2(-725, -27);
        private Vector2 dogStartPosition = new Vector2(45, -27);

        /// <summary>
        /// Members are cast to int and passed as prop indices, DuffyProp to PopUpSomething01 and
        /// DogProp to PopUpSomething02, so declaration order is the index: Dog is 0 and Hive is 1.
        /// Reordering them changes which prop is shown.
        /// </summary>
        private enum DuffyProp
        {
            Dog,
            Hive
        }

        private enum DogProp
        {
            Hive
        }

        public override void Play()
        {
            BGMPlayer.Instance.Play(BGMCategory.STORY_THEMA, true);
            // The coroutine is started by its method name as a string, so renaming
            // StartActionScene01 without updating this literal means Unity finds no method to
            // start at runtime.
            StartCoroutine("StartActionScene01");
        }

        protected override void SetUpScene01()
        {
            Background.Type = StoryBackground.BackgroundCategory.NightForest02;
            duffy.gameObject.SetActive(true);
            duffy.SetPosition(duffyStartPosition);
            dog.gameObject.SetActive(true);
            dog.SetPosition(dogStartPosition);
            dog.BeHappy(1f);
            SetBlindOn();
        }

        protected override void CleanUpScene01()
        {
            SetBlindOn();
            SceneControl<StoryControl>.Instance.OnClickButtonPass();
        }

        protected override IEnumerator StartActionScene01()
        {
            SetUpScene01();
            RollBlind(false);
            yield return new WaitForSeconds(1f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            // The pause after each pop-up matches the duration passed to it (1.2 s here, 2.2 s for
            // the dog's hive), so the speaker returns to Idle as that duration ends.
            PopUpSomething01((int)DuffyProp.Dog, duffy.RightPopUpPosition, ActorDirection.Left, 1.2f);
            duffy.Talk();
            yield return new WaitForSeconds(1.2f);
            duffy.Idle();
            yield return new WaitForSeconds(0.8f);
            dog.Idle();
            yield return new WaitForSeconds(0.5f);
            dog.Turn();
            yield return new WaitForSeconds(0.5f);
            dog.Idle();
            yield return new WaitForSeconds(0.5f);
            dog.BeHappy(1.5f);
            yield return new WaitForSeconds(0.5f);
            duffy.BeHappy(1.5f);
            yield return new WaitForSeconds(1.5f);
            duffy.Idle();
            dog.Idle();
            yield return new WaitForSeconds(0.5f);
            PopUpSomething02((int)DogProp.Hive, dog.LeftPopUpPosition, ActorDirection.Right, 2.2f);
            dog.Talk();
            yield return new WaitForSeconds(2.2f);
            dog.Idle();
            yield return new WaitForSeconds(0.8f);
            PopUpSomething01((int)DuffyProp.Hive, duffy.LeftPopUpPosition, ActorDirection.Right, 2.3f);
            duffy.Think(2.3f);
            yield return new WaitForSeconds(2f);
            duffy.Idle();
            yield return new WaitForSeconds(1f);
            duffy.BeHappy(1.5f);
            yield return new WaitForSeconds(0.8f);
            duffy.Idle();
            yield return new WaitForSeconds(1f);
            // Duffy and the dog start their final BeHappy 0.25 s apart, and the blind is drawn 2.2
            // s after the dog's call.
            duffy.BeHappy(2f);
            yield return new WaitForSeconds(0.25f);
            dog.BeHappy(2f);
            yield return new WaitForSeconds(2.2f);
            DrawBlind(false);
            yield return new WaitForSeconds(1f);
            CleanUpScene01();
            StopCoroutine("StartActionScene02");
        }
    }
}
