/*
 * Displays one entry in the stage list: its number text, a row of rank stars, a quest icon and a
 * rank panel, with a background shown only while focused. Opening and Record both decide whether
 * the quest icon and rank panel show, Record hiding them regardless, and focus changes set the
 * number's color according to Opening.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RunawayDuffy {
  public class StageNumber : MonoBehaviour {
    [SerializeField]
    GameObject rankPanel;
    [SerializeField]
    Text numberText;
    [SerializeField]
    GameObject[] stars;
    [SerializeField]
    GameObject questIcon;
    [SerializeField]
    GameObject stageBack;

    int rank;
    public string Text { 
      set 
      { 
        numberText.text = value; 
      } 
    }

    public int Number { set { numberText.text = value.ToString(); } }
    public int Rank {
      get { return rank; }
      set {        
        rank = value;
        // Shows the first rank stars and hides the rest, e.g. rank 2 with three stars lights
        // indices 0 and 1; a rank of 0 or below hides them all.
        for (int i = 0 ; i < stars.Length; i++) {
          if (i < rank) {
            stars[i].SetActive(true);            
          } else {
            stars[i].SetActive(false);
          }

        }
      }
    }
    public bool Quest { get { return questIcon.activeSelf; } set { questIcon.SetActive(value); } }

    bool opening;
    public bool Opening { 
      get { return opening; } 
      set {
        opening = value;
        if (opening) {
          // Setting Opening overwrites the quest icon state, so Quest must be set after it to take
          // effect.
          questIcon.SetActive(true);
          rankPanel.SetActive(true);      
        } else {
          questIcon.SetActive(false);
          rankPanel.SetActive(false);
        }
      } 
    }


    bool record;
    public bool Record { 
      get { return record; } 
      set {
        record = value;
        if (record) {
          rankPanel.SetActive(false);
          questIcon.SetActive(false);
        }else if (opening) {
          questIcon.SetActive(true);
          rankPanel.SetActive(true);
        } else {
          questIcon.SetActive(false);
          rankPanel.SetActive(false);
        }
      } 
    }

    public void GetFocus() {
      stageBack.SetActive(true);
      // TimeScale 1 runs the quest icon's animation while focused; LoseFocus freezes it with 0.
      questIcon.GetComponent<Spine.Unity.SkeletonGraphic>().AnimationState.TimeScale = 1;
      PaintFocusedItem();
    }

    public void LoseFocus() {
      stageBack.SetActive(false);
      questIcon.GetComponent<Spine.Unity.SkeletonGraphic>().AnimationState.TimeScale = 0;
      PaintUnFocusedItem();
    }

    void PaintFocusedItem() {
      if (opening) {
        // Opened stages turn white when focused; closed stages keep the same color focused or not.
        numberText.color = new Color(255f / 255f, 255f / 255f, 255f / 255f);
      } else {
        numberText.color = new Color(0.011f, 0.086f, 0.129f);
      }
    }

    void PaintUnFocusedItem() {
      if (opening) {
        numberText.color = new Color(0.066f, 0.203f, 0.289f);
      } else {
        numberText.color = new Color(0.011f, 0.086f, 0.129f);
      }
    }
  }
}
