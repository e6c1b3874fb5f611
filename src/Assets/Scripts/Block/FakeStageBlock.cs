/*
 * A trap block. Landing on it records a Fake death and starts PlayLeaveTornado. That coroutine
 * plays a rustle at 0.87 seconds, then at 1 second sets the player's life to 0 and spawns the
 * leavePopping and leaveFalling objects at the block. When the player leaves, OnExit freezes the
 * block and asks BlockPlayer to delete its fake block. The default sprite is chosen during data
 * setup.
 */
using System.Collections;

using UnityEngine;

namespace RunawayDuffy
{
    /* FakeBlock - FakeStageBlock 클래스
       ================================================== */
    public class FakeStageBlock : Block
    {
        private SpriteRenderer  spriteRender;

        /* Tornado When Leave
           ================================================== */
        [SerializeField]
        private GameObject      leavePopping;
        [SerializeField]
        private GameObject      leaveFalling;

        public override void Land ()
        {
            /* Death on Screen
               ================================================== */
            DuffyStageController.Instance.Death = DuffyStageController.DeathCategory.Fake;

            // Started by name, which lets the coroutine stop itself by the same name when it ends.
            StartCoroutine("PlayLeaveTornado");
        }

        protected override void Awake ()
        {
            spriteRender = GetComponent<SpriteRenderer>();
            
            base.Awake();

            OnExit   = ()   => {
                State = BlockState.Fixed;
                BlockPlayer.Instance.DeleteFakeBlock();
            };
        }

        protected override void SetupBlockData ()
        {
            base.SetupBlockData();

            SelectSprite();
        }

        private void SelectSprite() {
            spriteRender.sprite = Sprites[0];
        }

        private void Start ()
        {
            Type = BlockCategory.Fake;
        }

        private IEnumerator PlayLeaveTornado ()
        {
            // The two waits add up to 0.87 plus 0.13, or 1 second, so the sound comes 0.13 seconds
            // before the kill.
            yield return new WaitForSeconds(0.87f);

            FXPlayer.Instance.Source = FXCategory.Rustle;

            yield return new WaitForSeconds(0.13f);

            DuffyStageController.Instance.CurrentLife = 0;
            GameObject leavePoppingObj = Instantiate(leavePopping);
            leavePoppingObj.transform.position = this.Transform.position;
            GameObject leaveFallingObj = Instantiate(leaveFalling);
            leaveFallingObj.transform.position = this.Transform.position;

            StopCoroutine("PlayLeaveTornado");
        }
    }
}
