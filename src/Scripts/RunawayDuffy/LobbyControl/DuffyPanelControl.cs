/*
 * Drives the lobby panel where the player taps the character. Each tap replays a pricked animation
 * and counts toward a combo, which resets after one second with no tap. Each tap also spawns a hit
 * effect and a combo label, and may award coins. OnHitDuffy is the entry point: it calls
 * PopUpComboText and PopCoins in turn, then restarts the HitDuffy coroutine, which alone resets
 * the shared hitCount. Separately, OnEnable lays out the panel's decorative objects from three
 * saved flags each time the panel becomes active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using SoldeTro;
using Spine.Unity;
using UnityEngine.UI;

namespace RunawayDuffy
{
    public class DuffyPanelControl : MonoBehaviour
    {
        /// <summary>
        /// Combo size at which the Bruised achievement check starts; 30 taps with no gap of one
        /// second or more reach it.
        /// </summary>
        private const int ACHIEVEMENTDUFFYHIT = 30;

        [SerializeField] private GameObject costumes;
        /// <summary>
        /// Anchored positions for the costumes object: index 0 is used when BonusReward is false,
        /// index 1 when it is true.
        /// </summary>
        [SerializeField] private Vector2[] perfectCoinPos;
        [SerializeField] private GameObject throne;
        [SerializeField] private GameObject television;
        [SerializeField] private GameObject[] sideblocks;
        /// <summary>
        /// OnEnable shows exactly one of the first three entries: index 2 whenever BonusReward is
        /// set, otherwise index 1 when BonusCoin is set, otherwise index 0.
        /// </summary>
        [SerializeField] private GameObject[] baseblocks;
        [SerializeField] private GameObject comboText;
        [SerializeField] private GameObject hitEffect;
        [SerializeField] private GameObject coinEffect;
        [SerializeField] private GameObject manyCoinEffect;
        /// <summary>
        /// Parent for spawned hit and coin effects; SetParent keeps their world positions.
        /// </summary>
        [SerializeField] private GameObject effectCamera;
        /// <summary>
        /// Taps in the current combo; only HitDuffy sets it back to zero.
        /// </summary>
        private int hitCount;
        private bool hit;

        public void OnHitDuffy()
        {
            SkeletonGraphic skeletonGraphic = CostumeLoader.Instance.SkeletonGraphic;
            // Clearing track 0 cuts off a pricked animation still playing, so rapid taps each
            // restart it; Pricked then plays once at three times speed, and Idle is queued to loop
            // after it.
            skeletonGraphic.AnimationState.ClearTrack(0);
            skeletonGraphic.AnimationState.SetAnimation(0, "Pricked", false).TimeScale = 3;
            skeletonGraphic.AnimationState.AddAnimation(0, "Idle", true, 0);

            // Stopping and restarting the coroutine pushes the one-second reset window forward:
            // taps at 0.0, 0.5 and 0.9 s give combos 1, 2 and 3, and the count returns to zero at
            // 1.9 s.
            StopCoroutine("HitDuffy");
            hitCount++;
            PopUpComboText(hitCount);
            PopCoins();
            StartCoroutine("HitDuffy");

            if (hitCount >= ACHIEVEMENTDUFFYHIT)
            {
                // The check repeats on every tap from the 30th on, and is skipped once the Bruised
                // costume reads as unlocked.
                if (!LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock((int)CostumeCategory.Bruised))
                    AchievementControl.CheckAchievement(AchievementControl.AchievementName.Bruised);
            }
        }

        /// <summary>
        /// Marks a combo as running, waits one second of scaled time, then ends the combo;
        /// OnHitDuffy stops it before that second is up whenever another tap arrives.
        /// </summary>
        private IEnumerator HitDuffy()
        {
            hit = true;
            yield return new WaitForSeconds(1);
            hit = false;
            hitCount = 0;

            StopCoroutine("HitDuffy");
        }

        /// <summary>
        /// Spawns a hit effect near the character and a label such as "7 Hit" for the seventh tap
        /// of a combo.
        /// </summary>
        public void PopUpComboText(int combo)
        {
            Vector3 pos;
            // The base x runs from -6.35 at 16:9 to -4.85 at 4:3, and unknown ratios use the 16:9
            // value. Both x and y get up to 0.75 of random jitter, so a 16:9 hit lands between x
            // -7.1 and -5.6.
            switch (PumpApplication.Ratio)
            {
                case PumpApplication.ScreenRatio.RATIO16X9:
                    pos = new Vector3(-6.35f + Random.Range(-0.75f, 0.75f), 1.5f + Random.Range(-0.75f, 0.75f), 20);
                    break;
                case PumpApplication.ScreenRatio.RATIO16X10:
                    pos = new Vector3(-5.85f + Random.Range(-0.75f, 0.75f), 1.5f + Random.Range(-0.75f, 0.75f), 20);
                    break;
                case PumpApplication.ScreenRatio.RATIO3X2:
                    pos = new Vector3(-5.15f + Random.Range(-0.75f, 0.75f), 1.5f + Random.Range(-0.75f, 0.75f), 20);
                    break;
                case PumpApplication.ScreenRatio.RATIO4x3:
                    pos = new Vector3(-4.85f + Random.Range(-0.75f, 0.75f), 1.5f + Random.Range(-0.75f, 0.75f), 20);
                    break;
                default:
                    pos = new Vector3(-6.35f + Random.Range(-0.75f, 0.75f), 1.5f + Random.Range(-0.75f, 0.75f), 20);
                    break;
            }

            GameObject goHitEffect = Instantiate(hitEffect, pos, Quaternion.identity);
            goHitEffect.transform.SetParent(effectCamera.transform);

            // The label is created at the origin, parented to this panel, then given a zero local
            // position, so it appears at the panel's pivot wherever the panel sits in the world.
            GameObject goComboText = Instantiate(comboText, Vector3.zero, Quaternion.identity);
            goComboText.transform.SetParent(transform);
            goComboText.transform.localPosition = Vector3.zero;
            goComboText.GetComponent<Text>().text = combo + " Hit";
        }

        /// <summary>
        /// Rolls for a coin reward on each tap. On a win it spawns a coin effect at the same
        /// ratio-based x as the hit effect, with no jitter, and adds to the saved coin total.
        /// </summary>
        public void PopCoins()
        {
            Vector3 pos;
            switch (PumpApplication.Instance.Ratio)
            {
                case PumpApplication.ScreenRatio.RATIO16X9:
                    pos = new Vector3(-6.35f, 0, 20);
                    break;
                case PumpApplication.ScreenRatio.RATIO16X10:
                    pos = new Vector3(-5.85f, 0, 20);
                    break;
                case PumpApplication.ScreenRatio.RATIO3X2:
                    pos = new Vector3(-5.15f, 0, 20);
                    break;
                case PumpApplication.ScreenRatio.RATIO4x3:
                    pos = new Vector3(-4.85f, 0, 20);
                    break;
                default:
                    pos = new Vector3(-6.35f, 0, 20);
                    break;
            }

            // Random.value lies in [0, 1]. Values up to 0.005 (about 0.5% of taps) give 10 coins
            // with the larger effect, values up to 0.05 (about 4.5%) give one coin, and anything
            // higher gives nothing; 0.003 yields 10, 0.03 yields 1, 0.2 yields none.
            float coinProb = Random.value;
            if (coinProb <= 0.05f)
            {
                GameObject goCoinEffect;

                if (coinProb <= 0.005f)
                {
                    goCoinEffect = Instantiate(manyCoinEffect, pos, Quaternion.Euler(-90, 0, 0));
                    LocalFileSystem<FileSystem, GameData>.FileData.Coin += 10;
                }

                else
                {
                    goCoinEffect = Instantiate(coinEffect, pos, Quaternion.Euler(-90, 0, 0));
                    LocalFileSystem<FileSystem, GameData>.FileData.Coin++;
                }
                goCoinEffect.transform.SetParent(effectCamera.transform);
                // Called only after the total has already been changed in the saved data.
                CoinPanelControl.Instance.CountCoins();
            }
        }

        /// <summary>
        /// Rebuilds the layout from NoAds, BonusCoin and BonusReward each time the panel is
        /// enabled; flag changes while it stays active wait for the next enable. The eight branches
        /// cover every combination, so exactly one runs.
        /// </summary>
        private void OnEnable()
        {
            // Across the branches, BonusReward shows the throne and puts costumes at
            // perfectCoinPos[1] with scale 0.4 (otherwise perfectCoinPos[0] at 0.5), and the
            // television follows NoAds. sideblocks[1] shows when BonusCoin is set together with
            // NoAds or BonusReward, sideblocks[0] when NoAds is set without BonusCoin, and neither
            // otherwise. For example, NoAds alone shows baseblocks[0], sideblocks[0] and the
            // television.
            if (!LocalFileSystem<FileSystem, GameData>.FileData.NoAds && !LocalFileSystem<FileSystem, GameData>.FileData.BonusCoin && !LocalFileSystem<FileSystem, GameData>.FileData.BonusReward)
            {
                baseblocks[0].SetActive(true);
                baseblocks[1].SetActive(false);
                baseblocks[2].SetActive(false);

                throne.SetActive(false);

                costumes.GetComponent<RectTransform>().anchoredPosition = perfectCoinPos[0];
                costumes.transform.localScale = Vector3.one * 0.5f;

                sideblocks[0].SetActive(false);
                sideblocks[1].SetActive(false);

                television.SetActive(false);
            }

            else if (LocalFileSystem<FileSystem, GameData>.FileData.NoAds && !LocalFileSystem<FileSystem, GameData>.FileData.BonusCoin && !LocalFileSystem<FileSystem, GameData>.FileData.BonusReward)
            {
                baseblocks[0].SetActive(true);
                baseblocks[1].SetActive(false);
                baseblocks[2].SetActive(false);

                throne.SetActive(false);

                costumes.GetComponent<RectTransform>().anchoredPosition = perfectCoinPos[0];
                costumes.transform.localScale = Vector3.one * 0.5f;

                sideblocks[0].SetActive(true);
                sideblocks[1].SetActive(false);

                television.SetActive(true);
            }

            else if (!LocalFileSystem<FileSystem, GameData>.FileData.NoAds  && LocalFileSystem<FileSystem, GameData>.FileData.BonusCoin && !LocalFileSystem<FileSystem, GameData>.FileData.BonusReward)
            {
                baseblocks[0].SetActive(false);
                baseblocks[1].SetActive(true);
                baseblocks[2].SetActive(false);

                throne.SetActive(false);

                costumes.GetComponent<RectTransform>().anchoredPosition = perfectCoinPos[0];
                costumes.transform.localScale = Vector3.one * 0.5f;

                sideblocks[0].SetActive(false);
                sideblocks[1].SetActive(false);

                television.SetActive(false);
            }

            else if (!LocalFileSystem<FileSystem, GameData>.FileData.NoAds && !LocalFileSystem<FileSystem, GameData>.FileData.BonusCoin && LocalFileSystem<FileSystem, GameData>.FileData.BonusReward)
            {
                baseblocks[0].SetActive(false);
                baseblocks[1].SetActive(false);
                baseblocks[2].SetActive(true);

                throne.SetActive(true);

                costumes.GetComponent<RectTransform>().anchoredPosition = perfectCoinPos[1];
                costumes.transform.localScale = Vector3.one * 0.4f;

                sideblocks[0].SetActive(false);
                sideblocks[1].SetActive(false);

                television.SetActive(false);
            }

            else if (LocalFileSystem<FileSystem, GameData>.FileData.NoAds && LocalFileSystem<FileSystem, GameData>.FileData.BonusCoin && !LocalFileSystem<FileSystem, GameData>.FileData.BonusReward)
            {
                baseblocks[0].SetActive(false);
                baseblocks[1].SetActive(true);
                baseblocks[2].SetActive(false);

                throne.SetActive(false);

                costumes.GetComponent<RectTransform>().anchoredPosition = perfectCoinPos[0];
                costumes.transform.localScale = Vector3.one * 0.5f;

                sideblocks[0].SetActive(false);
                sideblocks[1].SetActive(true);

                television.SetActive(true);
            }

            else if (LocalFileSystem<FileSystem, GameData>.FileData.NoAds && !LocalFileSystem<FileSystem, GameData>.FileData.BonusCoin && LocalFileSystem<FileSystem, GameData>.FileData.BonusReward)
            {
                baseblocks[0].SetActive(false);
                baseblocks[1].SetActive(false);
                baseblocks[2].SetActive(true);

                throne.SetActive(true);

                costumes.GetComponent<RectTransform>().anchoredPosition = perfectCoinPos[1];
                costumes.transform.localScale = Vector3.one * 0.4f;

                sideblocks[0].SetActive(true);
                sideblocks[1].SetActive(false);

                television.SetActive(true);
            }

            else if (!LocalFileSystem<FileSystem, GameData>.FileData.NoAds && LocalFileSystem<FileSystem, GameData>.FileData.BonusCoin && LocalFileSystem<FileSystem, GameData>.FileData.BonusReward)
            {
                baseblocks[0].SetActive(false);
                baseblocks[1].SetActive(false);
                baseblocks[2].SetActive(true);

                throne.SetActive(true);

                costumes.GetComponent<RectTransform>().anchoredPosition = perfectCoinPos[1];
                costumes.transform.localScale = Vector3.one * 0.4f;

                sideblocks[0].SetActive(false);
                sideblocks[1].SetActive(true);

                television.SetActive(false);
            }

            else if (LocalFileSystem<FileSystem, GameData>.FileData.NoAds && LocalFileSystem<FileSystem, GameData>.FileData.BonusCoin && LocalFileSystem<FileSystem, GameData>.FileData.BonusReward)
            {
                baseblocks[0].SetActive(false);
                baseblocks[1].SetActive(false);
                baseblocks[2].SetActive(true);

                throne.SetActive(true);

                costumes.GetComponent<RectTransform>().anchoredPosition = perfectCoinPos[1];
                costumes.transform.localScale = Vector3.one * 0.4f;

                sideblocks[0].SetActive(false);
                sideblocks[1].SetActive(true);

                television.SetActive(true);
            }
        }
    }
}
