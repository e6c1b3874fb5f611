/*
 * Plays a two-scene cutscene as a chain of timed coroutines. Play starts the music and the
 * StartActionScene01 coroutine. Each scene coroutine follows the same steps: it calls its set-up
 * method, uncovers the screen with RollBlind, drives the dog, pig and Duffy actors with waits
 * timed to match their animations and pop-ups, covers the screen with DrawBlind, and then calls
 * its clean-up method. CleanUpScene01 starts StartActionScene03, and CleanUpScene03 hands control
 * back to StoryControl to leave the story. The melon props, mask and ship are scene objects that
 * this code toggles, reparents or tweens as the scenes run.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

namespace RunawayDuffy
{
    public sealed class Scenario07 : ScenarioPlayer 
    {        
        [SerializeField]
        private ActorDuffy duffy;

        [SerializeField]
        private ActorDog dog;

        [SerializeField]
        private ActorPig pig;

        [SerializeField]
        private GameObject poisonWaterMenlon;

        [SerializeField]
        private GameObject waterMenlon;

        [SerializeField]
        private GameObject mask;

        [SerializeField]
        private GameObject ship;

        /// <summary>
        /// Anchored positions on the canvas; in scene 01 all three actors stand on one line at y
        /// -27, spread from left to right.
        /// </summary>
        private Vector2 duffyStartPosition = new Vector2(-210, -27);
        private Vector2 dogStartPosition = new Vector2(50, -27);
        private Vector2 pigStartPosition = new Vector2(180, -27);
        /// <summary>
        /// Duffy and the pig start 70 units apart on the ship, and ArriveShip keeps that same
        /// 70-unit gap while moving them.
        /// </summary>
        private Vector2 duffyShipPosition = new Vector2(-804, -50);
        private Vector2 pigShipPosition = new Vector2(-734, -50);
        private Vector2 duffyLandingPosition = new Vector2(-205, -27);
        private Vector2 pigLandingPosition = new Vector2(-205, -27);
        
        public override void Play()
        {
            BGMPlayer.Instance.Play(BGMCategory.BGM_TYPE_04);
            // The coroutine is started by name, so renaming StartActionScene01 would stop the
            // cutscene from starting and would raise no compile error.
            StartCoroutine("StartActionScene01");
        }

        protected override void SetUpScene01()
        {
            // Setting Type also swaps the background sprite right away.
            Background.Type = StoryBackground.BackgroundCategory.NightForest01;

            // The actors are activated before SetPosition because StoryActor fills its
            // RectTransform reference in Awake, and Awake only runs when the object is first
            // activated.
            duffy.gameObject.SetActive(true);
            dog.gameObject.SetActive(true);
            pig.gameObject.SetActive(true);

            duffy.SetPosition(duffyStartPosition);
            // Each carrier gets its own melon clone parented to it, so the melon moves and flips
            // with that actor; later lookups find the pig's clone by its Instantiate name.
            AddProp(dog, waterMenlon);
            AddProp(pig, poisonWaterMenlon);
            dog.SetPosition(dogStartPosition);
            pig.SetPosition(pigStartPosition);
            dog.Turn();
            pig.Turn();

            // The screen starts fully covered; RollBlind at the start of StartActionScene01 then
            // uncovers it.
            SetBlindOn();
        }

        protected override void CleanUpScene01()
        {
            dog.Walkout();
            pig.Walkout();
            mask.SetActive(false);

            // Keeps the blind full after DrawBlind's tween, so scene 03's set-up happens out of
            // sight.
            SetBlindOn();
            StartCoroutine("StartActionScene03");
        }

        protected override IEnumerator StartActionScene01()
        {
            SetUpScene01();
            RollBlind();

            yield return new WaitForSeconds(1.5f);
            // Prop IDs index somethings01. Each pop-up's duration equals the wait after it, so the
            // bubble closes just as the dog returns to Idle.
            PopUpSomething01((int)DogProp.Pig, dog.LeftPopUpPosition, ActorDirection.Right, 1f);
            dog.Talk();
            yield return new WaitForSeconds(1f);
            dog.Idle();
            yield return new WaitForSeconds(0.8f);
            PopUpSomething01((int)DogProp.ManyWatermelon, dog.LeftPopUpPosition, ActorDirection.Right, 1.2f);
            dog.Talk();
            yield return new WaitForSeconds(1.2f);
            dog.Idle();
            yield return new WaitForSeconds(1.5f);
            dog.Turn();
            yield return new WaitForSeconds(0.5f);
            // Six Walk calls at 0.5 s spacing take 3 s of the timeline before the pig steps in.
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            dog.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            pig.Walk(ActorDirection.Left);
            yield return new WaitForSeconds(0.5f);
            pig.Idle();
            yield return new WaitForSeconds(0.5f);
            // The melon is thrown while it is still a child of the pig; only its position changes
            // here.
            ThrowPoisonWaterMelon();
            yield return new WaitForSeconds(0.5f);
            duffy.BeHappy(1.5f);
            yield return new WaitForSeconds(1.5f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            // Moves the thrown melon from the pig to Duffy; the lookup under duffy two steps later
            // only works because of this reparenting.
            pig.transform.FindChild("PoisonWatermelon(Clone)").SetParent(duffy.transform);
            yield return new WaitForSeconds(0.5f);
            duffy.Talk();
            yield return new WaitForSeconds(0.5f);
            // Hiding the melon while Duffy talks reads as eating it; the hidden clone stays under
            // Duffy.
            duffy.transform.FindChild("PoisonWatermelon(Clone)").gameObject.SetActive(false);
            yield return new WaitForSeconds(1.5f);
            duffy.Idle();
            yield return new WaitForSeconds(1f);
            // Exclamation is 2, so it uses the third entry in somethings01, after the dog's two
            // props.
            PopUpSomething01((int)DuffyProp.Exclamation, duffy.LeftPopUpPosition, ActorDirection.Right, 1.5f);
            duffy.Think();
            yield return new WaitForSeconds(2f);
            duffy.Sleep();
            yield return new WaitForSeconds(1.5f);
            // CoverMask runs a 1 s scale tween, which matches the 1 s wait after it.
            CoverMask();
            yield return new WaitForSeconds(1f);
            pig.Laugh();
            yield return new WaitForSeconds(2f);
            DrawBlind();
            yield return new WaitForSeconds(1f);

            // By this point the blind has been fully drawn for 0.5 s (a 0.5 s tween followed by a
            // 1 s wait), so the switch to scene 03 is hidden.
            CleanUpScene01();
            StopCoroutine("StartActionScene01");
        }

        private void SetUpScene03()
        {
            Background.Type = StoryBackground.BackgroundCategory.IceLand;

            // The ship is shown during set-up so it is visible as soon as the blind rolls back.
            ship.SetActive(true);
            duffy.gameObject.SetActive(true);
            pig.gameObject.SetActive(true);

            duffy.SetPosition(duffyShipPosition);
            pig.SetPosition(pigShipPosition);
            // Duffy starts asleep, carrying on from the end of scene 01.
            duffy.Sleep();
            pig.Turn();
            pig.Idle();
            SetBlindOn();
        }

        private IEnumerator StartActionScene03()
        {
            SetUpScene03();
            RollBlind();

            yield return new WaitForSeconds(1);
            // ArriveShip tweens for 2 s; the 3 s wait lets the ship come to rest before the pig
            // jumps off.
            ArriveShip();
            yield return new WaitForSeconds(3);
            LandPig();
            yield return new WaitForSeconds(1);
            pig.Turn();
            yield return new WaitForSeconds(0.5f);
            PopUpSomething02((int)PigProp.Annoyance, pig.LeftPopUpPosition, ActorDirection.Right, 0.6f);
            pig.GetAngry();
            yield return new WaitForSeconds(0.6f);
            pig.Idle();
            yield return new WaitForSeconds(1f);
            duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            // The question mark is placed on Duffy's right and mirrored to face left, toward the
            // pig.
            PopUpSomething01((int)DuffyProp.Question, duffy.RightPopUpPosition, ActorDirection.Left, 1f);
            yield return new WaitForSeconds(1f);
            // Four turns flip the x scale four times, so Duffy looks around and ends facing the
            // way he started.
            duffy.Turn();
            yield return new WaitForSeconds(0.5f);
            duffy.Turn();
            yield return new WaitForSeconds(0.5f);
            duffy.Turn();
            yield return new WaitForSeconds(0.5f);
            duffy.Turn();
            yield return new WaitForSeconds(0.5f);
            duffy.Idle();
            yield return new WaitForSeconds(1.5f);
            LandDuffy();
            yield return new WaitForSeconds(0.5f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            duffy.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            duffy.Turn();
            duffy.Idle();
            yield return new WaitForSeconds(0.5f);
            pig.Turn();
            yield return new WaitForSeconds(0.5f);
            // Annoyance is index 0 of somethings02 and shows on the second bubble; this time it is
            // mirrored because the pig now faces the other way.
            PopUpSomething02((int)PigProp.Annoyance, pig.RightPopUpPosition, ActorDirection.Left, 0.6f);
            pig.GetAngry();
            yield return new WaitForSeconds(0.6f);
            pig.Idle();
            duffy.DoScare();
            yield return new WaitForSeconds(1f);
            duffy.Turn();
            yield return new WaitForSeconds(0.5f);
            duffy.Idle();
            yield return new WaitForSeconds(1f);
            duffy.SlowWalk(ActorDirection.Right);
            yield return new WaitForSeconds(1.5f);
            duffy.Idle();
            yield return new WaitForSeconds(1f);
            duffy.Walkout();
            yield return new WaitForSeconds(0.5f);
            pig.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            pig.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            pig.Turn();
            yield return new WaitForSeconds(0.25f);
            pig.Idle();
            yield return new WaitForSeconds(0.5f);
            pig.Laugh();
            yield return new WaitForSeconds(2.5f);
            pig.Idle();
            yield return new WaitForSeconds(0.5f);
            pig.Turn();
            yield return new WaitForSeconds(0.5f);
            pig.Walk(ActorDirection.Right);
            yield return new WaitForSeconds(0.5f);
            pig.Walkout();
            yield return new WaitForSeconds(1.5f);
            DrawBlind();
            yield return new WaitForSeconds(1);

            // The last step of the cutscene hands control back to StoryControl.
            CleanUpScene03();
            StopCoroutine("StartActionScene03");
        }

        private void CleanUpScene03()
        {
            // Leaves the story the same way the pass button does, routed by the call type that
            // StoryControl stored.
            StoryControl.Instance.OnClickButtonPass();
        }

        /// <summary>
        /// Clones prop under actor, scaled 2.4 and 275 units above the actor's pivot. The clone
        /// keeps Unity's default instance name, the prefab name plus "(Clone)", which the FindChild
        /// lookups depend on.
        /// </summary>
        private void AddProp(StoryActor actor, GameObject prop)
        {
            GameObject newProp = Instantiate(prop);
            newProp.transform.SetParent(actor.transform);
            newProp.transform.localScale = new Vector3(2.4f, 2.4f, 1);
            newProp.GetComponent<RectTransform>().anchoredPosition = Vector2.up * 275;
        }

        /// <summary>
        /// Tweens the pig's melon along a Catmull-Rom curve in 0.5 s, from its current position to
        /// (255, 75) through a point halfway across and 100 units higher. With the melon at (0,
        /// 275), where AddProp puts it, the middle point is (127.5, 375).
        /// </summary>
        private void ThrowPoisonWaterMelon() 
        {
            RectTransform melon = pig.transform.FindChild("PoisonWatermelon(Clone)").GetComponent<RectTransform>();
            Vector2 melonPosition = melon.anchoredPosition;
            Vector2 dogPosition = new Vector2(255, 75);                                    
            Vector3[] path =
               {new Vector3(melonPosition.x, melonPosition.y, 0),
                new Vector3((melonPosition.x + dogPosition.x) * 0.5f, melonPosition.y + 100, 0),
                new Vector3(dogPosition.x, dogPosition.y, 0)};
            // The 0.5 s duration matches the wait that follows the throw in StartActionScene01.
            melon.DOLocalPath(path, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10, null);
        }
        
        /// <summary>
        /// Shows the mask and grows it to unit scale over 1 s, starting from whatever scale it had
        /// when it was shown.
        /// </summary>
        private void CoverMask() 
        {
            mask.SetActive(true);
            mask.transform.DOScale(Vector3.one, 1f);
        }

        /// <summary>
        /// Slides the ship and both riders right over 2 s. Duffy goes to the ship's x and the pig
        /// to 70 units further right, the same gap the start positions have, so both stay on board
        /// while moving.
        /// </summary>
        private void ArriveShip() 
        {            
            ship.SetActive(true);
            ship.GetComponent<RectTransform>().DOLocalMoveX(-475, 2);
            duffy.GetComponent<RectTransform>().DOLocalMoveX(-475, 2);
            pig.GetComponent<RectTransform>().DOLocalMoveX(-405, 2);
              
        }

        /// <summary>
        /// Hops the pig from wherever it stands to pigLandingPosition in 0.5 s, arcing 120 units
        /// above its start height. From (-405, -50) the middle point is (-305, 70).
        /// </summary>
        private void LandPig()
        {
            Vector2 pigStartPosition = pig.GetComponent<RectTransform>().anchoredPosition;
            Vector3[] path =
               {new Vector3(pigStartPosition.x, pigStartPosition.y, 0),
                new Vector3((pigStartPosition.x + pigLandingPosition.x) * 0.5f, pigStartPosition.y + 120, 0),
                new Vector3(pigLandingPosition.x, pigLandingPosition.y, 0)};
            pig.GetComponent<RectTransform>().DOLocalPath(path, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10, null);
        }

        /// <summary>
        /// Works the same way as LandPig but for Duffy. From (-475, -50) to (-205, -27) the middle
        /// point is (-340, 70).
        /// </summary>
        private void LandDuffy() 
        {            
            Vector2 duffyStartPosition = duffy.GetComponent<RectTransform>().anchoredPosition;
            Vector3[] path =
               {new Vector3(duffyStartPosition.x, duffyStartPosition.y, 0),
                new Vector3((duffyStartPosition.x + duffyLandingPosition.x) * 0.5f, duffyStartPosition.y + 120 , 0),
                new Vector3(duffyLandingPosition.x, duffyLandingPosition.y, 0)};
            duffy.GetComponent<RectTransform>().DOLocalPath(path, 0.5f, PathType.CatmullRom, PathMode.Full3D, 10, null);
        }

        /// <summary>
        /// Indices into somethings01 for the dog's pop-ups: Pig is 0 and ManyWatermelon is 1.
        /// </summary>
        private enum DogProp
        {
            Pig,
            ManyWatermelon
        }

        private enum DuffyProp
        {
            /// <summary>
            /// Starts at 2 to continue after DogProp's two entries, because both enums index
            /// somethings01; Question is therefore 3.
            /// </summary>
            Exclamation=2,
            Question
        }

        private enum PigProp
        {
            /// <summary>
            /// Index 0 of somethings02, the array shown on the second speech bubble.
            /// </summary>
            Annoyance
        }
    }
}
