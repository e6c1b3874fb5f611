/*
 * Trap block that looks like a platform. Landing records a Fake death, waits one second in total,
 * plays a rustle shortly before zeroing the player's life, then spawns leaf effects at the block.
 * When it wraps past a border, its exit callback fixes it and asks the generator to delete it.
 */
using UnityEngine;
using System;
using System.Collections;

namespace RunawayDuffy
{
    public class FakeBlock : Block
    {
        private SpriteRenderer spriteRender;

        [SerializeField]
        private GameObject leavePopping;

        [SerializeField]
        private GameObject leaveFalling;

        public override void Land()
        {
            // The death cause is recorded at once, but life is only zeroed after the coroutine's
            // delays.
            DuffyController.Instance.Death = DuffyController.DeathCategory.Fake;
            StartCoroutine("PlayLeaveTornado");
        }

        protected override void Awake()
        {
            spriteRender = GetComponent<SpriteRenderer>();
            base.Awake();

            // Replaces any exit callback set before, so a wrap ends the block's movement instead
            // of letting it cycle.
            OnExit = () =>
            {
                State = BlockState.Fixed;
                BlockGenerator.Instance.DeleteFakeBlock();
            };
        }

        protected override void SetupBlockData()
        {
            base.SetupBlockData();
            SelectSprite();
        }

        private void SelectSprite()
        {
            spriteRender.sprite = Sprites[0];
        }

        private void Start()
        {
            Type = BlockCategory.Fake;
        }

        /// <summary>
        /// The waits add up to 1.0 second, and the rustle sound plays 0.13 seconds before the
        /// player dies.
        /// </summary>
        private IEnumerator PlayLeaveTornado()
        {
            yield return new WaitForSeconds(0.87f);

            FXPlayer.Instance.Source = FXCategory.Rustle;

            yield return new WaitForSeconds(0.13f);

            DuffyController.Instance.CurrentLife = 0;

            GameObject leavePoppingObj = Instantiate(leavePopping);
            leavePoppingObj.transform.position = Transform.position;
            GameObject leaveFallingObj = Instantiate(leaveFalling);
            leaveFallingObj.transform.position = Transform.position;

            StopCoroutine("PlayLeaveTornado");
        }
    }
}
