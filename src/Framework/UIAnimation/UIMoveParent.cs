/*
 * Turns a Button into a toggle that opens and closes a list of move-animated panels. A click plays
 * this object's AudioSource at FXPlayer.Instance.Volume, then opens or closes depending on
 * uiActive. Opening activates each panel and replays its slide-in; closing only deactivates them.
 * Start hides every panel, so the group begins closed.
 */
namespace SoldeTro
{
    using System.Collections.Generic;

    using UnityEngine;
    using UnityEngine.UI;

    [RequireComponent(typeof(Button), typeof(Image))]
    public class UIMoveParent : MonoBehaviour
    {
        #region Private Varaibles

        private Button button;

        private Image buttonImage;

        private Color buttonColor;

        private bool uiActive;

        [SerializeField]
        private bool alphaActive;

        [SerializeField]
        private Color activeColor;

        [SerializeField]
        private List<UIMove> uiAnimMoves = new List<UIMove>();

        private AudioSource audioSource;

        #endregion Private Varaibles

        #region Unity Method

        private void Awake()
        {
            this.button = this.GetComponent<Button>();
            // GetComponentInChildren checks this object first, so this is the Image that
            // RequireComponent guarantees here; its color is kept for restoring on close.
            this.buttonImage = this.GetComponentInChildren<Image>();
            this.buttonColor = this.buttonImage.color;

            this.audioSource = this.GetComponent<AudioSource>();

            this.button.onClick.AddListener(() =>
                {
                    if (this.uiActive)
                    {
                        this.audioSource.volume = FXPlayer.Instance.Volume;
                        this.audioSource.Play();
                        this.CloseChildren();
                    }
                    else
                    {
                        this.audioSource.volume = FXPlayer.Instance.Volume;
                        this.audioSource.Play();
                        this.OpenChildren();
                    }
                });
        }

        #endregion Unity Method

        public void CloseChildren()
        {
            for (int i = 0; i < this.uiAnimMoves.Count; ++i)
            {
                this.uiAnimMoves[i].gameObject.SetActive(false);
            }

            this.uiActive = false;

            if (this.alphaActive)
            {
                this.buttonImage.color = this.buttonColor;
            }
        }

        public void OpenChildren()
        {
            for (int i = 0; i < this.uiAnimMoves.Count; ++i)
            {
                // Each entry needs to be a UIAnimMoveIn for the cast below; activation comes first
                // so the panel is visible as its slide begins.
                this.uiAnimMoves[i].gameObject.SetActive(true);

                (this.uiAnimMoves[i] as UIAnimMoveIn).Play();
            }

            this.uiActive = true;

            // With alphaActive set the button shows activeColor while open, and CloseChildren puts
            // the Awake color back.
            if (this.alphaActive)
            {
                this.buttonImage.color = this.activeColor;
            }
        }

        #region Unity Methods

        private void Start()
        {
            this.uiActive = false;

            for (int i = 0; i < this.uiAnimMoves.Count; ++i)
            {
                this.uiAnimMoves[i].gameObject.SetActive(false);
            }
        }

        #endregion Unity Methods
    }
}
