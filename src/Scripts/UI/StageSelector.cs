/*
 * Drives the scrolling stage list in the lobby on top of the selector base class: Start picks the
 * first focused stage from saved progress, sets each entry's open state, rank and quest icon, and
 * focuses it. Every scroll closes the play service UI, plays a slide sound and refocuses the
 * entries, and UpdateStageNumber writes the focused index back as the saved CurrentStage. Clicking
 * the focused entry starts that stage if it is unlocked, and clicking any other entry scrolls to
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace RunawayDuffy {
  public class StageSelector : SoldeTro.Selector {
    [SerializeField]
    GameObject stageNumberPrefab;
    [SerializeField]
    List<StageNumber> stageNumberList = new List<StageNumber>();    
    int numberOfStage = ForestStageLoader.LENGTH;

    protected override void Awake()
    {
      base.Awake();      
      // Click events are bound only to entries already in the serialized list, so those entries
      // must exist before Awake.
      AttachClickEvent();
      OnStartScroll = () =>
      {
        SoldeTro.SceneControl<LobbyControl>.Instance.ClosePlayService();
        FXPlayer.Instance.Source = FXCategory.UISelectorSlideStage;
        UpdateStageNumber();
      };
    }

    protected override void Start()
    { 
      // CurrentStage is one-based while items are zero-based: with CurrentStage 3 and
      // ProgressedStage 4, item 3 (stage 4) is selected, otherwise item 2 (stage 3).
      if (SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage == SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage + 1) {
        SelectedItem = SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage; 
      } else {
        SelectedItem = SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage - 1; 
      }
      CurrentItem = SelectedItem;
      InitializeStageNumber();
      UpdateStageNumber();
      base.Start();
    }

    void GenerateStageNumber() {
      for (int i = 0; i < numberOfStage; i++) {
        GameObject stageNumber = Instantiate(stageNumberPrefab);
        stageNumber.transform.SetParent(RectTransform);
        stageNumber.transform.localScale = Vector3.one;
        if (i < numberOfStage) { 
          stageNumber.GetComponent<StageNumber>().Text = (i+1).ToString();
          stageNumber.name = "Stage_" + (i + 1);
        }
        stageNumberList.Add(stageNumber.GetComponent<StageNumber>());
      }
    }

    void AttachClickEvent() {
      for (int i = 0; i < stageNumberList.Count; i++) {
        // A per-iteration copy gives each click closure its own index; otherwise every closure
        // would share the one loop variable.
        var stageNumberIndex = i;
        stageNumberList[i].Number = i + 1;
        stageNumberList[i].GetComponent<Button>().onClick.AddListener(()=> 
        {
          if (stageNumberIndex == CurrentItem) {
            SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage = this.CurrentItem + 1;
						// Only stages up to ProgressedStage can be played; the load runs through
						// DelayAction, which is given the result of playing the jump sound.
						if (SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage <= SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage) { 
              StartCoroutine(SoldeTro.Utility.DelayAction(FXPlayer.Instance.Play(FXCategory.DuffyJump),()=> 
              {
                PlayGame();
              }));
            }
          } else {
            ScrollTo(stageNumberIndex);
          }          
        });
      }
    }

    void ScrollTo(int stageNumber) {                     
      // Issues one input per step toward the target: going from item 5 to item 2 makes three
      // AddInput(false) calls, and going from 2 to 5 makes three AddInput(true) calls.
      int stagesTo = this.CurrentItem - stageNumber;
      if(stagesTo > 0)
      {
        for(int i = 0; i < stagesTo; i++)
        {
          AddInput(false);
        }
      }
      else if(stagesTo < 0)
      {
        for (int i = 0; i < Mathf.Abs(stagesTo); i++)
        {
          AddInput(true);
        }
      }
    }

    void PlayGame() {
      LoadingStageControl.CallStage(SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage);
    }

    void InitializeStageNumber() {
      for (int i = 0; i < stageNumberList.Count; i++) {
        // Opened stages show their star rank and show a quest icon when the quest is not unlocked;
        // closed stages show the icon only when it is unlocked.
        if (i < SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.ProgressedStage) {
          stageNumberList[i].Opening = true;
          stageNumberList[i].Rank = SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.Ranks.GetStar(i+1);
          stageNumberList[i].Quest = !SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.Quests.GetUnlock(i+1);
        } else {
          stageNumberList[i].Opening = false;
          stageNumberList[i].Quest = SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.Quests.GetUnlock(i+1);
        }
      }
    }

    void UpdateStageNumber() {
      for (int i = 0; i < stageNumberList.Count; i++) {
        if (i == CurrentItem) {
          stageNumberList[i].GetFocus();
        } else {
          stageNumberList[i].LoseFocus();
        }
      }
      // Saving CurrentItem + 1 keeps the stored stage number one-based.
      SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.CurrentStage = CurrentItem + 1;
    }

    public void UpdateQuestState()
    {
      for (int i = 0; i < stageNumberList.Count; i++)
      {
        stageNumberList[i].Quest = !SoldeTro.LocalFileSystem<FileSystem, GameData>.FileData.Quests.GetUnlock(i + 1);
      }
    }


  }
}
