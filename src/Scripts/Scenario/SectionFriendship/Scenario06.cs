/*
 * Plays a two-part story scene with Duffy, the dog and a squirrel. Play starts looping music and
 * launches StartActionScene01 by name. That timeline walks the pair across a row of three
 * sunflowers, switching each flower's child objects from whole to broken as the dog passes and
 * from broken to crushed as Duffy passes. Meanwhile the squirrel reacts and a watering can is
 * tweened along an arc. CleanUpScene01 then hides the can, the flowers and the squirrel and starts
 * StartActionScene02. Scene two sets a night background, plays a short pig pop-up exchange, and
 * ends in CleanUpScene02 calling StoryControl's OnClickButtonPass.
 */
using SoldeTro;
using System.Collections;
using UnityEngine;
using DG.Tweening;

namespace RunawayDuffy
{
    public sealed class Scenario06 : ScenarioPlayer
    {
        [SerializeField]
        private ActorDuffy duffy;
        [SerializeField]
        private ActorDog dog;
        [SerializeField]
        private ActorSquirrel squirrel;
        /// <summary>
        /// Needs at least three entries, each with children named SunFlower, BrokenSunFlower and
        /// CrushedSunFlower, because the loops use a fixed count of 3 rather than the array length.
        /// </summary>
        [SerializeField]
        private GameObject[] sunFlowers;
        [SerializeField]
        private GameObject wateringCan;

        /// <summary>
        /// Filled in SetUpScene01 with three points 130 units apart on y -48, starting at x -205.
        /// </summary>
        private Vector2[] sunFlowerPositions;
        private Vector2 duffyStartPosition = new Vector2(-855, -27);
        private Vector2 dogStartPosition = new Vector2(-725, -27);
        private Vector2 squirrelStartPosition = new Vector2(185, -27);
        /// <summary>
        /// In scene two Duffy stands 390 units left of the dog (-205 against 185).
        /// </summary>
        private Vector2 duffyStartPositionAtScene02 = new Vector2(-205, -27);
        private Vector2 dogStartPositionAtScene02 = new Vector2(185, -27);

        /// <summary>
        /// The explicit value makes the int cast pass 2, the same index DogProp.Pig gets from its
        /// position.
        /// </summary>
        private enum DuffyProp
        {
            Pig = 2
        }

        /// <summary>
        /// Declaration order is the index passed to the pop-up calls: SunFlower 0, BrokenSunFlower
        /// 1, Pig 2.
        /// </summary>
        private enum DogProp
        {
            SunFlower,
            BrokenSunFlower,
            Pig
        }

        /// <summary>
        /// Sweat is 0 and Annoyance is 1, both passed to PopUpSomething02 for the squirrel.
        /// </summary>
        private enum SquirrelProp
        {
            Sweat,
            Annoyance
        }

        public override void Play()
        {
            BGMPlayer.Instance.Play(BGMCategory.BGM_TYPE_05, true);
            StartCoroutine("StartActionScene01");
        }

        protected override void SetUpScene01()
        {
            Background.Type = StoryBackground.BackgroundCategory.MorningForest;
            duffy.gameObject.SetActive(true);
            dog.gameObject.SetActive(true);
            squirrel.gameObject.SetActive(true);

            for (int i = 0; i < 3; i++)
            {
                sunFlowers[i].SetActive(true);
            }

            duffy.SetPosition(duffyStartPosition);
            dog.SetPosition(dogStartPosition);
            squirrel.SetPosition(squirrelStartPosition);
            squirrel.Turn();
            sunFlowerPositions = new Vector2[] { new Vector2(-205, -48), new Vector2(-75, -48), new Vector2(55, -48) };
            sunFlowers[0].GetComponent<RectTransform>().anchoredPosition = sunFlowerPositions[0];
            sunFlowers[1].GetComponent<RectTransform>().anchoredPosition = sunFlowerPositions[1];
            sunFlowers[2].GetComponent<RectTransform>().anchoredPosition = sunFlowerPositions[2];
            SetBlindOn();
        }

        protected override void CleanUpScene01()
        {
            wateringCan.SetActive(false);

            for (int i = 0; i < 3; i++)
            {
                sunFlowers[i].SetActive(false);
            }

            squirrel.gameObject.SetActive(false);
            // Scene two is started from cleanup, so it runs only once scene one's timeline reaches
            // its end.
            StartCoroutine("StartActionScene02");
        }

        protected override IEnumerator StartActionScene01()
        {
            SetUpScene01();
            RollBlind(false);
            yield return new WaitForSeconds(1f);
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
            dog.Idle();
            yield return new WaitForSeconds(0.5f);
            dog.Turn();
            yield return new WaitForSeconds(0.5f);
            duffy.Idle();
            dog.Idle();
            yield return new WaitForSeconds(0.5f);
            // Each dog pop-up's duration (1 s, then 1.2 s) is matched by the wait before the dog
            // returns to Idle.
            PopUpSomething01((int)DogProp.SunFlower, dog.LeftPopUpPosition, ActorDirection.Right, 1f);
            dog.Talk();
            yield return new WaitForSeconds(1f);
            dog.Idle();
            yield return new WaitForSeconds(0.8f);
            PopUpSomething01((int)DogProp.BrokenSunFlower, dog.LeftPopUpPosition, ActorDirection.Right, 1.2f);
            dog.Talk();
            yield return new WaitForSeconds(1.2f);
            dog.Idle();
            yield return new WaitForSeconds(0.8f);
            dog.BeHappy(1.5f);
            yield return new WaitForSeconds(0.25f);
            duffy.BeHappy(1.5f);
            yield return new WaitForSeconds(1.25f);
            dog.Turn();
            yield return new WaitForSeconds(0.5f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.2f);
            // Dog steps are followed 0.2 s later by BrokeSunFlower on the next flower, and Duffy's
            // steps 0.22 s later by CrushSunFlower. The resulting order is Broke 0, Broke 1, Crush
            // 0, Broke 2, Crush 1, Crush 2, so every flower is broken before it is crushed.
            BrokeSunFlower(0);
            yield return new WaitForSeconds(0.05f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.2f);
            BrokeSunFlower(1);
            yield return new WaitForSeconds(0.05f);
            // The squirrel's sweat pop-up and Embarrass start in the same frame as Duffy's next
            // step, so they play while the flowers are crushed.
            PopUpSomething02((int)SquirrelProp.Sweat, squirrel.RightPopUpPosition, ActorDirection.Left, 2.3f);
            squirrel.Embarrass();
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.22f);
            CrushSunFlower(0);
            yield return new WaitForSeconds(0.03f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.2f);
            BrokeSunFlower(2);
            yield return new WaitForSeconds(0.05f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.22f);
            CrushSunFlower(1);
            yield return new WaitForSeconds(0.03f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.22f);
            CrushSunFlower(2);
            yield return new WaitForSeconds(0.03f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            squirrel.Turn();
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.25f);
            dog.BeHappy(2f);
            yield return new WaitForSeconds(0.25f);
            duffy.BeHappy(2f);
            yield return new WaitForSeconds(0.5f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            duffy.Idle();
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            // The annoyance pop-up lasts 0.8 s, matched by the wait before the squirrel goes Idle.
            PopUpSomething02((int)SquirrelProp.Annoyance, squirrel.LeftPopUpPosition, ActorDirection.Right, 0.8f);
            squirrel.GetAngry();
            yield return new WaitForSeconds(0.8f);
            squirrel.Idle();
            yield return new WaitForSeconds(0.5f);
            duffy.Turn();
            yield return new WaitForSeconds(1f);
            // The can appears at (445, 25) and is thrown one second later.
            SetWateringCan();
            yield return new WaitForSeconds(1f);
            ThrowWateringCan();
            yield return new WaitForSeconds(1f);
            duffy.Turn();
            yield return new WaitForSeconds(1f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            DrawBlind(false);
            yield return new WaitForSeconds(1f);
            CleanUpScene01();
            StopCoroutine("StartActionScene01");
        }

        /// <summary>
        /// Hides the whole-flower child and shows the broken one. Transform.FindChild returns null
        /// when no direct child has the exact name, so a missing child throws here.
        /// </summary>
        private void BrokeSunFlower(int id)
        {
            sunFlowers[id].transform.FindChild("SunFlower").gameObject.SetActive(false);
            sunFlowers[id].transform.FindChild("BrokenSunFlower").gameObject.SetActive(true);
        }

        /// <summary>
        /// Swaps the broken child for the crushed one without touching the SunFlower child, which
        /// only BrokeSunFlower hides.
        /// </summary>
        private void CrushSunFlower(int id)
        {
            sunFlowers[id].transform.FindChild("BrokenSunFlower").gameObject.SetActive(false);
            sunFlowers[id].transform.FindChild("CrushedSunFlower").gameObject.SetActive(true);
        }

        private void SetWateringCan()
        {
            wateringCan.SetActive(true);
            wateringCan.GetComponent<RectTransform>().anchoredPosition = new Vector2(445, 25);
        }

        private void ThrowWateringCan()
        {
            // Three-point Catmull-Rom arc lasting 0.5 s. It starts at the coordinates
            // SetWateringCan assigns (445, 25), rises to (380, 100) and lands at (315, 0), 130
            // units left of its start.
            Vector3[] path = new Vector3[] { new Vector3(445, 25, 0), new Vector3(380, 100, 0), new Vector3(315, 0, 0) };
            wateringCan.transform.DOLocalPath(path, 0.5f, PathType.CatmullRom, PathMode.Full3D);
        }

        /// <summary>
        /// Both actors start BeHappy while the blind is still on; the scene-two coroutine returns
        /// them to Idle after its first 2 s wait.
        /// </summary>
        private void SetUpScene02()
        {
            Background.Type = StoryBackground.BackgroundCategory.NightForest03;
            duffy.SetPosition(duffyStartPositionAtScene02);
            duffy.BeHappy(1.5f);
            dog.SetPosition(dogStartPositionAtScene02);
            dog.Turn();
            dog.BeHappy(1.5f);
            SetBlindOn();
        }

        /// <summary>
        /// Unlike CleanUpScene01, this starts no further scene and passes control to StoryControl.
        /// </summary>
        private void CleanUpScene02()
        {
            SceneControl<StoryControl>.Instance.OnClickButtonPass();
        }

        private IEnumerator StartActionScene02()
        {
            SetUpScene02();
            RollBlind(false);
            yield return new WaitForSeconds(2f);
            dog.Idle();
            duffy.Idle();
            yield return new WaitForSeconds(2f);
            PopUpSomething01((int)DogProp.Pig, dog.LeftPopUpPosition, ActorDirection.Right, 1.2f);
            dog.Talk();
            yield return new WaitForSeconds(1.2f);
            dog.Idle();
            yield return new WaitForSeconds(0.8f);
            // Duffy's pig pop-up goes through PopUpSomething02 with index 2, while the dog's went
            // through PopUpSomething01, also with index 2.
            PopUpSomething02((int)DuffyProp.Pig, duffy.RightPopUpPosition, ActorDirection.Left, 2.3f);
            duffy.Think(2.3f);
            yield return new WaitForSeconds(2f);
            duffy.Idle();
            yield return new WaitForSeconds(1f);
            duffy.BeHappy(1.5f);
            yield return new WaitForSeconds(0.8f);
            duffy.Idle();
            yield return new WaitForSeconds(2f);
            DrawBlind(false);
            yield return new WaitForSeconds(1f);
            CleanUpScene02();
            StopCoroutine("StartActionScene02");
        }
    }
}
