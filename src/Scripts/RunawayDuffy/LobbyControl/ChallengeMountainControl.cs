/*
 * Controls the lobby button for the mountain challenge. When enabled, it reads the saved mountain
 * record; a negative value means the challenge is locked. Locked shows the unlock notice with the
 * disabled material and a stopped animation; unlocked shows the record with the active material. A
 * click acts only while this button is selector item 0, and otherwise scrolls the GameSelector to
 * it. While selected, a click either plays effects and loads the mountain challenge a second later
 * or plays the locked sound. SetEnable and SetDisable set the highlighted or dimmed state as
 * selection changes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy
{
    using SoldeTro;
    using Spine.Unity;

    public class ChallengeMountainControl : MonoBehaviour, ISelectorButton
    {
        /// <summary>
        /// Mountain record from the save data; any value below zero keeps the button in its locked
        /// state for clicks and SetEnable.
        /// </summary>
        int currentRecord;

        Button gameStartButton;

        [SerializeField]
        GameObject record;

        [SerializeField]
        GameObject unlockStage;

        [SerializeField]
        SkeletonGraphic buttonSkeletonGraphic;

        [SerializeField]
        ParticleSystem enableParticleSystem;

        [SerializeField]
        ParticleSystem startParticleSystem;

        [Header("Button On Off Materials")]
        [SerializeField]
        Material activeMaterial;

        [SerializeField]
        Material disableMaterial;

        void Awake()
        {
            gameStartButton = GetComponent<Button>();
            gameStartButton.onClick.AddListener(() =>
            {
                // Index 0 is this button's own slot; clicks outside it just scroll, so a start
                // always needs the button centred first.
                if(GetComponentInParent<GameSelector>().CurrentItem == 0)
                {
                    if(currentRecord >= 0)
                    {
                        startParticleSystem.Play();

                        FXPlayer.Instance.Play(FXCategory.BlockPerfect);
                        // A one-second pause runs between the start effects and the scene request;
                        // the coroutine lives on this component and dies with it if it is disabled
                        // first.
                        StartCoroutine(Utility.DelayAction(1f, () => { LoadingPlayControl.CallPlayLoading(LoadingPlayControl.PlayType.Mountain); } ));
                    }
                    else
                    {
                        FXPlayer.Instance.Play(FXCategory.UIButtonUnLock);
                    }
                }
                else
                {
                    GetComponentInParent<GameSelector>().ScrollTo(0);
                }
            });
        }

        void OnEnable()
        {
            // Refreshed each time the button is enabled, not cached from Awake, so a changed save
            // shows up when the lobby returns.
            currentRecord = LocalFileSystem<FileSystem, GameData>.FileData.Challenges.GetRecord((int)BlockGenerator.ChallengeType.Mountain);
            
            if(currentRecord < 0)
            {
                // Locked state: the record is hidden, the skeleton is frozen and the material is
                // disabled, while the unlock notice stays active.
                record.SetActive(false);

                buttonSkeletonGraphic.material = disableMaterial;
                buttonSkeletonGraphic.timeScale = 0f;
                
                enableParticleSystem.gameObject.SetActive(false);
            }
            else
            {
                record.GetComponentInChildren<Text>().text = currentRecord.ToString();

                buttonSkeletonGraphic.material = activeMaterial;
                buttonSkeletonGraphic.timeScale = 1f;

                // Hiding the notice here is what makes the later activeSelf checks leave it alone
                // on unlocked buttons.
                unlockStage.SetActive(false);
            }
        }

        public void SetEnable()
        {
            // Playable buttons get particles and animation back; locked ones only restore a shown
            // notice to full opacity.
            if(currentRecord >= 0)
            {
                enableParticleSystem.gameObject.SetActive(true);
                enableParticleSystem.Play();
                buttonSkeletonGraphic.timeScale = 1f;
            }
            else if(unlockStage.activeSelf)
            {
                unlockStage.GetComponent<Text>().color = Color.white;
                unlockStage.GetComponentInChildren<Image>().color = Color.white;
            }
        }

        public void SetDisable()
        {
            // Stops particles and animation in every case and halves a shown notice's alpha to
            // 0.5; SetEnable's white undoes it.
            enableParticleSystem.gameObject.SetActive(false);
            buttonSkeletonGraphic.timeScale = 0f;
            
            if(unlockStage.activeSelf)
            {
                unlockStage.GetComponent<Text>().color = new Color(1f, 1f, 1f, 0.5f);
                unlockStage.GetComponentInChildren<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            }
        }
    }
}
