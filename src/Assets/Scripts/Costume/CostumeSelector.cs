/*
 * Runs a scrolling costume selector over the contiguous CostumeCategory range
 * costumeFrom..costumeTo. Each category has a child object with the same name. On Awake it
 * publishes itself as Instance, loads the database and fills each child's CostumeItem with data
 * and unlock state. It then hooks the base Selector's start and scroll callbacks to refresh the
 * buttons and keep only nearby items active. Start selects the costume chosen in
 * LoadingCostumeControl and wires taps on items. The button handlers save the chosen costume,
 * start a store purchase, or spend coins through IncubationControl. CostumeData defines the
 * per-costume record read from CostumeDatabase.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using SoldeTro;

namespace RunawayDuffy 
{
    public class CostumeSelector : Selector
    {
        static CostumeCategory currentCostume;
        private static CostumeSelector instance = null;
        public static CostumeSelector Instance
        {
            get { return instance; }
        }

        [SerializeField]
        private CostumeCategory costumeFrom;
        [SerializeField]
        private CostumeCategory costumeTo;
        [SerializeField]
        private Text costumeCounter;
        [SerializeField]
        private GameObject slideSound;

        /// <summary>
        /// Indexed by CostumeItem: 0 is unlocked, 1 is a locked Gacha or Purchase item and 2 is a
        /// Reward item.
        /// </summary>
        [SerializeField]
        private Material[] costumeMaterials;
        /// <summary>
        /// Index 0 is the unlocked block look and index 1 is the locked one.
        /// </summary>
        [SerializeField]
        private Material[] blockMaterials;

        [SerializeField]
        private GameObject playButton;
        [SerializeField]
        private GameObject buyButton;
        [SerializeField]
        private GameObject purchaseButton;
        [SerializeField]
        private GameObject lockButton;

        [SerializeField]
        private GameObject cannotWinPrizeText;

        [SerializeField]
        private GameObject itemInformationText;
        [SerializeField]
        private GameObject[] itemDescImages;

        /// <summary>
        /// Maps each category in range to its child object, found by the enum member's name.
        /// </summary>
        private Dictionary<CostumeCategory, GameObject> costumeDictionary = new Dictionary<CostumeCategory, GameObject>();

        public void OnClickButtonPlay()
        {
            FXPlayer.Instance.Source = FXCategory.DuffyJump;
            // Item indices are offsets from costumeFrom. For example, with costumeFrom at 10, item
            // 2 saves costume 12.
            LocalFileSystem<FileSystem, GameData>.FileData.CurrentCostume = (int)costumeFrom + CurrentItem;
            LobbyControl.CallScene();
        }

        public void OnClickButtonPurchase()
        {
            FXPlayer.Instance.Source = FXCategory.BlockPerfect;
            RequestPurchase();
        }

        public void OnClickButtonBuy()
        {
            FXPlayer.Instance.Source = FXCategory.BlockPerfect;
            BuyCostume();
        }

        /// <summary>
        /// Only sets the sound source and takes no further action for locked Reward items.
        /// </summary>
        public void OnClickButtonLock()
        {
            FXPlayer.Instance.Source = FXCategory.UIButtonUnLock;
        }

        public Material GetCostumeMaterial(int state)
        {
            return costumeMaterials[state];
        }

        public Material GetBlockMaterial(bool unlock)
        {
            if (unlock)
            {
                return blockMaterials[0];
            }
            else
            {
                return blockMaterials[1];
            }
        }

        protected override void Awake()
        {
            base.Awake();
            // Must be set before LoadCostumes, because CostumeItem.SetData reads its materials
            // through Instance.
            instance = this;

            LoadCostumes();

            // Each time the selector starts or a scroll ends, the buttons follow the current item
            // and only items within three places of it stay active.
            OnStartSelector = () => 
            {
                UpdateButton();
                ClipSelectionItems(3);
            };

            OnStartScroll = () =>
            {
                if (slideSound != null)
                {
                    FXPlayer.Instance.Play(slideSound);
                }
            };

            OnEndScroll = () =>
            {
                UpdateButton();
                ClipSelectionItems(3);
            };
        }

        void LoadCostumes()
        {
            CostumeDatabase.Load();
            // Inclusive range, so costumeTo itself is loaded as well. A missing child named after
            // a category makes Find return null.
            for (int i = (int)costumeFrom; i <= (int)costumeTo; i++)
            {
                CostumeCategory category = (CostumeCategory)i;
                costumeDictionary.Add(category, transform.Find(category.ToString()).gameObject);

                CostumeData data = CostumeDatabase.Select(category);
                bool unlock = LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(i);
                costumeDictionary[category].GetComponent<CostumeItem>().SetData(data, unlock);
            }
        }

        protected override void Start()
        {
            // These run first, so SelectedItem and CurrentItem already hold the chosen costume
            // when base.Start runs.
            SetCurrentCostume();
            UpdateCostumeCounter();
            base.Start();

            for (int i = 0; i < SelectionItemList.Count; i++)
            {
                // The for variable is shared by all iterations. Copying it gives each listener its
                // own index.
                int costumeNumber = i;
                SelectionItemList[i].onClick.AddListener(() =>
                {
                    // Tapping the centred item makes it jump, but only when it is unlocked.
                    // Tapping any other item scrolls to it.
                    if (CurrentItem == costumeNumber)
                    {
                        CostumeItem item = SelectionItemList[costumeNumber].GetComponent<CostumeItem>();
                        if (item.Unlock)
                        {
                            item.Jump();
                        }
                    }
                    else
                    {
                        ScrollTo(costumeNumber);
                    }
                });
            }
        }

        void SetCurrentCostume()
        {
            // An item index is the costume minus costumeFrom. A costume outside this selector's
            // range falls back to the first item.
            if (LoadingCostumeControl.Costume >= costumeFrom && LoadingCostumeControl.Costume <= costumeTo)
            {
                SelectedItem = (int)LoadingCostumeControl.Costume - (int)costumeFrom;
            }
            else
            {
                SelectedItem = 0;
            }
            CurrentItem = SelectedItem;
        }

        void ScrollTo(int costumeNumber)
        {
            // Sends one scroll input per step. For example, going from item 5 to item 2 gives a
            // difference of 3, so three AddInput(false) calls are made; going the other way uses
            // AddInput(true).
            int difference = CurrentItem - costumeNumber;
            if (difference > 0)
            {
                for (int i = 0; i < difference; i++)
                {
                    AddInput(false);
                }
            }
            else if (difference < 0 )
            {
                for (int i = 0; i < Mathf.Abs(difference); i++)
                {
                    AddInput(true);
                }
            }
        }

        void UpdateButton()
        {
            currentCostume = (CostumeCategory)CurrentItem;
            CostumeItem item = SelectionItemList[CurrentItem].GetComponent<CostumeItem>();

            SetButton(item);
        }

        void ClipSelectionItems(int size)
        {
            for (int i = 0; i < SelectionItemList.Count; i++)
            {
                // Keeps items CurrentItem - size through CurrentItem + size active. For example,
                // with item 5 and size 3, items 2 to 8 stay on. Deactivated items stop their
                // animations through CostumeItem.OnDisable.
                if (i < CurrentItem - size || i > CurrentItem + size)
                {
                    SelectionItemList[i].gameObject.SetActive(false);
                }
                else
                {
                    SelectionItemList[i].gameObject.SetActive(true);
                }
            }
        }

        void SetButton(CostumeItem item)
        {
            // Every ItemType is listed, so an unlocked item shows only the play button.
            if (item.Unlock)
            {
                if (item.Type == CostumeItem.ItemType.Gacha || item.Type == CostumeItem.ItemType.Purchase || item.Type == CostumeItem.ItemType.Reward)
                {
                    buyButton.SetActive(false);
                    lockButton.SetActive(false);
                    purchaseButton.SetActive(false);
                    playButton.SetActive(true);
                    cannotWinPrizeText.SetActive(false);
                }
            }
            else
            {
                // All four buttons are hidden first, so the type branches below only need to turn
                // one back on.
                buyButton.SetActive(false);
                lockButton.SetActive(false);
                playButton.SetActive(false);
                purchaseButton.SetActive(false);
                
                if (item.Type == CostumeItem.ItemType.Gacha)
                {
                    buyButton.SetActive(true);
                    buyButton.GetComponentInChildren<Text>().text = item.Price.ToString();
                    // With enough coins the buy button is live at full colour. Otherwise it is
                    // disabled, and its text and icon drop to half alpha (128/256).
                    if (LocalFileSystem<FileSystem, GameData>.FileData.Coin >= item.Price)
                    {
                        buyButton.GetComponentInChildren<Text>().color = new Color(200.0f / 256.0f, 200.0f / 256.0f, 200.0f / 256.0f);
                        buyButton.GetComponent<Button>().interactable = true;
                        buyButton.transform.Find("Icon").GetComponent<Image>().color = Color.white;
                    }
                    else
                    {
                        buyButton.GetComponentInChildren<Text>().color = new Color(200.0f / 256.0f, 200.0f / 256.0f, 200.0f / 256.0f, 128.0f / 256.0f);
                        buyButton.GetComponent<Button>().interactable = false;
                        buyButton.transform.Find("Icon").GetComponent<Image>().color = new Color(200.0f / 256.0f, 200.0f / 256.0f, 200.0f / 256.0f, 128.0f / 256.0f);
                    }
                    cannotWinPrizeText.SetActive(false);
                }
                else if (item.Type == CostumeItem.ItemType.Purchase)
                {
                    // Purchase and Reward items both show the text saying the prize cannot be won,
                    // alongside the purchase or lock button.
                    purchaseButton.SetActive(true);
                    cannotWinPrizeText.SetActive(true);
                }
                else if (item.Type == CostumeItem.ItemType.Reward)
                {
                    lockButton.SetActive(true);
                    cannotWinPrizeText.SetActive(true);
                }
            }

            // Three description keys have their own images, at indices 0, 1 and 2. Any other
            // non-empty key is shown as localized text, and an empty key hides all of them.
            if (item.DescriptionKey != string.Empty)
            {
                if (item.DescriptionKey == "COSTUMEDESC_TV")
                {
                    itemInformationText.SetActive(false);
                    itemDescImages[0].SetActive(true);
                    itemDescImages[1].SetActive(false);
                    itemDescImages[2].SetActive(false);
                }
                else if (item.DescriptionKey == "COSTUMEDESC_Mechanic")
                {
                    itemInformationText.SetActive(false);
                    itemDescImages[0].SetActive(false);
                    itemDescImages[1].SetActive(true);
                    itemDescImages[2].SetActive(false);
                }
                else if (item.DescriptionKey == "COSTUMEDESC_Gold")
                {
                    itemInformationText.SetActive(false);
                    itemDescImages[0].SetActive(false);
                    itemDescImages[1].SetActive(false);
                    itemDescImages[2].SetActive(true);
                }
                else
                {
                    itemInformationText.GetComponent<LanguageString>().StringKey = item.DescriptionKey;
                    itemInformationText.SetActive(true);
                    itemDescImages[0].SetActive(false);
                    itemDescImages[1].SetActive(false);
                    itemDescImages[2].SetActive(false);
                }
            }
            else
            {
                itemInformationText.SetActive(false);
                itemDescImages[0].SetActive(false);
                itemDescImages[1].SetActive(false);
                itemDescImages[2].SetActive(false);
            }
        }

        void RequestPurchase()
        {
            CostumeItem item = SelectionItemList[CurrentItem].GetComponent<CostumeItem>();
            CostumeCategory costume = item.Costume;

            // Only the TV, Mechanic and Gold costumes map to a store request; any other costume
            // makes no call.
            switch (costume)
            {
                case CostumeCategory.TV:
                    IAPControl.Instance.BuyNoAds();
                    break;
                case CostumeCategory.Mechanic:
                    IAPControl.Instance.BuyBonusCoin();
                    break;
                case CostumeCategory.Gold:
                    IAPControl.Instance.BuyBonusReward();
                    break;
            }
        }

        void BuyCostume()
        {
            CostumeItem item = SelectionItemList[CurrentItem].GetComponent<CostumeItem>();
            CostumeCategory costume = item.Costume;
            int price = item.Price;
            // Coins are deducted here, before control passes to IncubationControl. Nothing happens
            // when the balance is short.
            if (LocalFileSystem<FileSystem, GameData>.FileData.Coin >= price)
            {
                LocalFileSystem<FileSystem, GameData>.FileData.Coin -= price;
                // The second argument differs by range: costumes from Default through Dragon pass
                // SceneCategory.Costume, and all others pass CostumeHalloween.
                if (costume >= CostumeCategory.Default && costume <= CostumeCategory.Dragon)
                {
                    IncubationControl.CallCostume(costume, SceneCategory.Costume);
                }
                else
                {
                    IncubationControl.CallCostume(costume, SceneCategory.CostumeHalloween);
                }
            }
        }

        public void UpdateCostumeCounter()
        {
            int count = 0;
            for (int i = (int)costumeFrom; i <= (int)costumeTo; i++)
            {
                if (LocalFileSystem<FileSystem, GameData>.FileData.Costumes.GetUnlock(i))
                {
                    count++;
                }
            }
            // Counts unlocked costumes over the inclusive range. For example, a range from 0 to 19
            // with 5 unlocked shows "5 / 20".
            costumeCounter.text = count + " / " + ((int)costumeTo - (int)costumeFrom + 1).ToString();
        }
    }

    /// <summary>
    /// One costume record from CostumeDatabase. ID becomes the CostumeCategory value, and Type is
    /// cast to CostumeItem.ItemType.
    /// </summary>
    [System.Serializable]
    public struct CostumeData
    {
        public int ID;
        public int Type;
        public int EggType;
        public int Probability;
        public int Star;
        public int Price;
        public string PriceKey;
        public string NameKey;
        public string DescriptionKey;

        /// <summary>
        /// Writes every field to the Unity console, one line each, with Type shown as its ItemType
        /// name.
        /// </summary>
        public void PrintLog()
        {
            Debug.Log(">> ID : " + ID);
            Debug.Log(">> Type : " + (CostumeItem.ItemType)Type);
            Debug.Log(">> EggType : " + EggType);
            Debug.Log(">> Probability : " + Probability);
            Debug.Log(">> Star : " + Star);
            Debug.Log(">> Price : " + Price);
            Debug.Log(">> PriceKey : " + PriceKey);
            Debug.Log(">> NameKey : " + NameKey);
            Debug.Log(">> DescriptionKey : " + DescriptionKey);
        }
    }
}
