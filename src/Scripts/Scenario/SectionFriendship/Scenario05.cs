/*
 * Plays a two-part story scene. In the first part, Duffy and the dog walk in from the right and a
 * stone is tweened into place and then launched with a physics impulse. The hive is then shaken
 * and released to physics, and bee objects scatter from the hive's position. CleanUpScene01 hides
 * those props and starts StartActionScene02, so the two parts chain through cleanup rather than
 * through Play. Part two moves the actors onto another night background for a sunflower exchange
 * and ends in CleanUpScene02, which calls StoryControl's OnClickButtonPass. The stone and hive
 * pass between DOTween tweens and Rigidbody2D physics by toggling isKinematic.
 */
using DG.Tweening;
using SoldeTro;
using System.Collections;
using UnityEngine;

namespace RunawayDuffy
{
    public sealed class Scenario05 : ScenarioPlayer
    {
        [SerializeField]
        private ActorDuffy duffy;
        [SerializeField]
        private ActorDog dog;
        /// <summary>
        /// RunAwayDogBee indexes this array with 0, 1 and 2, so it needs at least three entries;
        /// CleanUpScene01 hides however many it holds.
        /// </summary>
        [SerializeField]
        private GameObject[] dogBees;
        [SerializeField]
        private GameObject stone;
        [SerializeField]
        private GameObject hive;
        [SerializeField]
        private GameObject floor;

        /// <summary>
        /// Both actors share one start point on the right (x 705) in scene one and one on the left
        /// (x -725) in scene two.
        /// </summary>
        private Vector2 duffyStartPosition = new Vector2(705, -27);
        private Vector2 dogStartPosition = new Vector2(705, -27);
        private Vector2 duffyStartPositionAtScene02 = new Vector2(-725, -27);
        private Vector2 dogStartPositionAtScene02 = new Vector2(-725, -27);
        /// <summary>
        /// Reapplied to the hive in SetUpScene01 before the hive is shown.
        /// </summary>
        private Vector2 hivePosition = new Vector2(-205, 150);

        private enum DuffyProp
        {
            SunFlower
        }

        /// <summary>
        /// Cast to int as PopUpSomething02 indices: Stone 0, Hive 1, SunFlower 2. DuffyProp's
        /// SunFlower is index 0 for PopUpSomething01.
        /// </summary>
        private enum DogProp
        {
            Stone,
            Hive,
            SunFlower
        }

        public override void Play()
        {
            BGMPlayer.Instance.Play(BGMCategory.BGM_TYPE_05, true);
            StartCoroutine("StartActionScene01");
        }

        protected override void SetUpScene01()
        {
            Background.Type = StoryBackground.BackgroundCategory.NightForest01;
            duffy.gameObject.SetActive(true);
            dog.gameObject.SetActive(true);
            hive.GetComponent<RectTransform>().anchoredPosition = hivePosition;
            hive.SetActive(true);
            floor.SetActive(true);
            duffy.SetPosition(duffyStartPosition);
            duffy.Turn();
            dog.SetPosition(dogStartPosition);
            dog.Turn();
            SetBlindOn();
        }

        protected override IEnumerator StartActionScene01()
        {
            SetUpScene01();
            RollBlind(false);
            yield return new WaitForSeconds(1f);
            dog.Walk(ActorDirection.Left);
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Left);
            yield return new WaitForSeconds(0.25f);
            dog.Walk(ActorDirection.Left);
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Left);
            yield return new WaitForSeconds(0.25f);
            dog.Walk(ActorDirection.Left);
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Left);
            yield return new WaitForSeconds(0.25f);
            dog.Idle();
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Left);
            yield return new WaitForSeconds(0.5f);
            duffy.Walk(ActorDirection.Left);
            yield return new WaitForSeconds(0.5f);
            duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            duffy.Turn();
            yield return new WaitForSeconds(0.5f);
            // The dog's two pop-ups, hive and then stone, each last 1.2 s, and each is followed by
            // a 1.2 s wait before the dog goes Idle.
            PopUpSomething02((int)DogProp.Hive, dog.LeftPopUpPosition, ActorDirection.Right, 1.2f);
            dog.Talk();
            yield return new WaitForSeconds(1.2f);
            dog.Idle();
            yield return new WaitForSeconds(0.8f);
            PopUpSomething02((int)DogProp.Stone, dog.LeftPopUpPosition, ActorDirection.Right, 1.2f);
            dog.Talk();
            yield return new WaitForSeconds(1.2f);
            dog.Idle();
            yield return new WaitForSeconds(0.8f);
            duffy.BeHappy(1.5f);
            yield return new WaitForSeconds(1.5f);
            duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            // The stone tweens for 0.5 s; the 1 s wait plus the 0.5 s after the turn let that path
            // finish before ThrowStone hands the stone to physics.
            GetReadyStone();
            yield return new WaitForSeconds(1f);
            duffy.Turn();
            yield return new WaitForSeconds(0.5f);
            ThrowStone();
            yield return new WaitForSeconds(0.15f);
            // Starts 0.15 s after the impulse, and its 2 s shake overlaps the happy reactions that
            // follow.
            ShakeHive();
            yield return new WaitForSeconds(1f);
            duffy.BeHappy(2f);
            yield return new WaitForSeconds(0.25f);
            dog.BeHappy(2f);
            yield return new WaitForSeconds(1.2f);
            // The hive is released to physics in the same frame that Duffy turns, before both
            // actors walk off to the right.
            FallHive();
            duffy.Turn();
            yield return new WaitForSeconds(0.25f);
            dog.Turn();
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            // Bees are released 0.5 s apart, and each starts at the hive's anchored position at
            // the moment of its call. With a 10 s shake, the first bee is still moving when the
            // blind is drawn 4.5 s after it appears.
            RunAwayDogBee(0);
            yield return new WaitForSeconds(0.5f);
            RunAwayDogBee(1);
            yield return new WaitForSeconds(0.5f);
            RunAwayDogBee(2);
            yield return new WaitForSeconds(3.5f);
            DrawBlind(false);
            yield return new WaitForSeconds(1f);
            CleanUpScene01();
            // CleanUpScene01 has already started StartActionScene02 as a separate coroutine with a
            // different name, so stopping this one by name leaves scene two running.
            StopCoroutine("StartActionScene01");
        }

        protected override void CleanUpScene01()
        {
            // Hides the scene-one props; the actors stay active and are only repositioned by
            // SetUpScene02.
            hive.SetActive(false);
            floor.SetActive(false);
            stone.SetActive(false);

            for (int i = 0; i < dogBees.Length; i++)
            {
                dogBees[i].SetActive(false);
            }

            // Scene two is started from here, so it begins only after scene one's whole timeline
            // has run.
            StartCoroutine("StartActionScene02");
        }

        /// <summary>
        /// Places the stone 125 units above the dog and tweens it for 0.5 s along a Catmull-Rom
        /// curve to 125 units above Duffy, rising a further 100 units midway. For example, a dog at
        /// (100, -27) and Duffy at (-100, -27) give the points (100, 98), (0, 198) and (-100, 98).
        /// isKinematic is set first so gravity does not act on the stone while the tween moves it.
        /// </summary>
        private void GetReadyStone()
        {
            Vector2 offset = new Vector2(0, 125);
            Vector2 dogPos = dog.GetComponent<RectTransform>().anchoredPosition + offset;
            Vector2 duffyPos = duffy.GetComponent<RectTransform>().anchoredPosition + offset;
            stone.GetComponent<Rigidbody2D>().isKinematic = true;
            stone.GetComponent<RectTransform>().anchoredPosition = dogPos;
            stone.gameObject.SetActive(true);
            Vector3[] path = new Vector3[] { new Vector3(dogPos.x, dogPos.y, 0), new Vector3((dogPos.x + duffyPos.x) / 2, dogPos.y + 100, 0), new Vector3(duffyPos.x, duffyPos.y, 0) };
            stone.transform.DOLocalPath(path, 0.5f, PathType.CatmullRom, PathMode.Full3D);
        }

        private void ThrowStone()
        {
            // Turning isKinematic off hands the stone back to the physics engine so that the
            // impulse can move it.
            stone.GetComponent<Rigidbody2D>().isKinematic = false;
            // The direction (-1, 0.35) scaled by 5000 gives an impulse of (-5000, 1750), pushing
            // the stone left and upward; the resulting speed depends on the Rigidbody2D mass.
            stone.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1f, 0.35f) * 5000f, ForceMode2D.Impulse);
        }

        private void ShakeHive()
        {
            // DOTween shake of 2 s with strength 10, vibrato 20, randomness 90 and no snapping.
            hive.transform.DOShakePosition(2f, 10f, 20, 90f, false);
        }

        private void FallHive()
        {
            // With isKinematic off, gravity and collisions move the hive from here on.
            hive.GetComponent<Rigidbody2D>().isKinematic = false;
        }

        private void RunAwayDogBee(int id)
        {
            dogBees[id].SetActive(true);
            dogBees[id].GetComponent<RectTransform>().anchoredPosition = hive.GetComponent<RectTransform>().anchoredPosition;
            // A long, slow shake: 10 s, strength 100, a single vibration, randomness 180, with
            // snapping on so positions are rounded to whole units.
            dogBees[id].transform.DOShakePosition(10f, 100f, 1, 180f, true);
        }

        private void SetUpScene02()
        {
            // Only the background, positions and blind are set; the actors keep the facing and
            // active state that scene one left.
            Background.Type = StoryBackground.BackgroundCategory.NightForest02;
            duffy.SetPosition(duffyStartPositionAtScene02);
            dog.SetPosition(dogStartPositionAtScene02);
            SetBlindOn();
        }

        private IEnumerator StartActionScene02()
        {
            SetUpScene02();
            RollBlind(false);
            yield return new WaitForSeconds(1f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            duffy.Turn();
            yield return new WaitForSeconds(0.5f);
            // These pop-ups use each actor's right pop-up position and open toward the left, the
            // reverse of the dog's hive and stone pop-ups in scene one.
            PopUpSomething02((int)DogProp.SunFlower, dog.RightPopUpPosition, ActorDirection.Left, 1.2f);
            dog.Talk();
            yield return new WaitForSeconds(1.2f);
            dog.Idle();
            yield return new WaitForSeconds(0.8f);
            PopUpSomething01((int)DuffyProp.SunFlower, duffy.RightPopUpPosition, ActorDirection.Left, 2.3f);
            duffy.Think(2.3f);
            yield return new WaitForSeconds(2f);
            duffy.Idle();
            yield return new WaitForSeconds(1f);
            duffy.BeHappy(1.5f);
            yield return new WaitForSeconds(0.8f);
            duffy.Idle();
            yield return new WaitForSeconds(1f);
            duffy.BeHappy(2f);
            yield return new WaitForSeconds(0.25f);
            dog.BeHappy(2f);
            yield return new WaitForSeconds(2.2f);
            DrawBlind(false);
            yield return new WaitForSeconds(1f);
            CleanUpScene02();
            StopCoroutine("StartActionScene02");
        }

        private void CleanUpScene02()
        {
            SetBlindOn();
            SceneControl<StoryControl>.Instance.OnClickButtonPass();
        }
    }
}
