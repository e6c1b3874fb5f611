/*
 * Shows leaderboard access for the challenge chosen in the lobby: when the play service is
 * authenticated it prints the user ID and top leaderboard data to the log text and shows the one
 * leaderboard button that matches the GameSelector's current item, otherwise it hides itself.
 * Buttons are wired in Awake and all start hidden, and UpdateChallengeType can be called again to
 * switch which one is visible.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace RunawayDuffy {
  public class RankerManager : SoldeTro.Singleton<RankerManager> {


    [SerializeField]
    Text log;
    Text textID;
    Text textScore;   
    SoldeTro.UIAnimScaleIdle leaderBoardButtonAnim;
    [SerializeField]
    GameObject[] leaderBoardButtons;

    ChallengeType challenge;
    public ChallengeType Challenge { 
      get { return challenge; } 
      set { challenge = value; } }

    public enum ChallengeType {
      Cliff,
      BirdForest
    }

    void Awake() {
      textID = transform.Find("ID").GetComponent<Text>();
      textScore = transform.Find("Score").GetComponent<Text>();
      leaderBoardButtonAnim = GetComponentInChildren<SoldeTro.UIAnimScaleIdle>();
      for (int i = 0; i < leaderBoardButtons.Length; i++) {
        // The array index is cast to ChallengeType, so index 0 is Cliff and 1 is BirdForest; any
        // later index matches no case and is only hidden.
        switch ((ChallengeType)i) {
          case ChallengeType.BirdForest:
            // A listener is added only if the service is already authenticated during Awake;
            // buttons wired before sign-in get no leaderboard listener from this code.
            if (SoldeTro.Singleton<PlayService>.Instance.Authenticated) {
              leaderBoardButtons[i].GetComponent<Button>().onClick.AddListener(() => {
                SoldeTro.Singleton<PlayService>.Instance.OpenLeaderboard("LEADERBOARD_ID_BIRD");
              });
            }
            break;
          case ChallengeType.Cliff:
            if (SoldeTro.Singleton<PlayService>.Instance.Authenticated) {
              leaderBoardButtons[i].GetComponent<Button>().onClick.AddListener(() => {
                SoldeTro.Singleton<PlayService>.Instance.OpenLeaderboard("LEADERBOARD_ID_CLIFF");
              });
            }
            break;
        }
        leaderBoardButtons[i].SetActive(false);
      }
    }

    void Start() {
      if (SoldeTro.Singleton<PlayService>.Instance.Authenticated) {
        log.text = SoldeTro.Singleton<PlayService>.Instance.UserID + "\n";        
        log.text += SoldeTro.Singleton<PlayService>.Instance.LoadTopUserData("LEADERBOARD_ID_BIRD");
        UpdateChallengeType();
      } else {
        gameObject.SetActive(false);
      }
    }

    public void UpdateChallengeType() {
      gameObject.SetActive(true);
      // GameSelector's CurrentItem is read as a ChallengeType, so its item order must match the
      // enum order.
      challenge = (ChallengeType)FindObjectOfType<GameSelector>().CurrentItem;
      switch (challenge) {
        case ChallengeType.BirdForest:
          leaderBoardButtons[0].SetActive(false);
          leaderBoardButtons[1].SetActive(true);
          break;
        case ChallengeType.Cliff:
          leaderBoardButtons[1].SetActive(false);
          leaderBoardButtons[0].SetActive(true);
          break;
      }
      leaderBoardButtonAnim.Play();
    }
  }
} 	
