using DG.Tweening;
using SoldeTro;
using Spine.Unity;
using System;
using System.Collections;
using UnityEngine;

namespace RunawayDuffy
{
    /// <summary>
    /// 도전 모드(Mountain, Cliff, BirdForest)의 더피. 스토리 모드 DuffyStageController 의 도전 모드 판
    /// </summary>
    public class DuffyController : MonoSingleton<DuffyController>
    {
        private enum ComboType
        {
            Good,
            Nice,
            Excellent
        }

        public enum DamageCategory
        {
            Climbing,
            Sting,
            Wetting,
            Thunder
        }

        public enum DeathCategory
        {
            Falling,
            Fake,
            Exhausting,
            Missing,
            Hijacking,
            Sting,
            Caught,
            Swallowed
        }

        public enum DuffyState
        {
            Appear,
            Resurrect,
            Idle,
            Climb,
            Fall,
            JumpReady,
            Jump,
            Die,
            Succeed
        }

        // 도전 모드에는 StageData 가 없어 체력을 고정한다 (LifeProgressPanel 의 105 이하 게이지 폭, 스토리 HP 와 같은 규모)
        private const int MAXLIFE = 100;
        // 착지 10번마다 별 1개 (도전 과제의 ProgressRecord >= 10 과 맞춘다)
        private const int STARPROGRESS = 10;
        /// <summary>
        /// This is life lost per unit of climb height in Move, truncated to int, so a climb of 1.55
        /// costs 15.
        /// </summary>
        private const float LIFEDECREMENT = 10;
        /// <summary>
        /// This is the height of the jump arc, and also the resurrection rise duration in seconds.
        /// </summary>
        private const float JUMPPOWER = 1.5f;
        /// <summary>
        /// This is only the delay before Appear; the jump tween itself lasts 0.5 s.
        /// </summary>
        private const float JUMPDURATION = .75f;
        /// <summary>
        /// Climb speed in units per second, so a 2.5-unit climb takes 1 s.
        /// </summary>
        private const float CLIMBSPEED = 2.5f;
        /// <summary>
        /// Fall speed in units per second, used by Fall and by the snatch height estimate; a
        /// 4.9-unit drop takes 0.5 s.
        /// </summary>
        private const float FALLSPEED = 9.8f;
        private const float SLEEPDELAY = 6f;

        // 도전별 리더보드 (ChallengeType 순서: Mountain, Cliff, BirdForest, 로비의 리더보드 버튼과 같은 아이디)
        private static readonly string[] LEADERBOARD_IDS = { "LEADERBOARD_ID_MOUNTAIN", "LEADERBOARD_ID_CLIFF", "LEADERBOARD_ID_BIRD" };

        /// <summary>
        /// Guards FailStage against repeated calls.
        /// </summary>
        private bool runEnded = false;
        private Transform camTransform;
        [SerializeField]
        private GameObject playTouchScreen;
        [SerializeField]
        private Transform perfectTransform;
        private AudioSource perfectAudioSource;
        private ParticleSystem perfectParticleSystem;
        [SerializeField]
        private Transform recoveryTransform;
        private ParticleSystem recoveryParticleSystem;
        [SerializeField]
        private Transform fullRecoveryTransform;
        private ParticleSystem fullRecoveryParticleSystem;
        private GameObject jumpSound;
        private GameObject jumpEffects;
        private Transform jumpEffectTransform;
        private ParticleSystem jumpEffectParticleSystem;
        private GameObject perfectJumpEffects;
        private Transform perfectJumpEffectTransform;
        private ParticleSystem perfectJumpEffectParticleSystem;
        [SerializeField]
        private GameObject comboGood;
        private Animator comboGoodAnimator;
        [SerializeField]
        private GameObject comboNice;
        private Animator comboNiceAnimator;
        [SerializeField]
        private GameObject comboExcellent;
        private Animator comboExcellentAnimator;
        [SerializeField]
        private ConfusionPlayer confusionPlayer;
        [SerializeField]
        private ParticleSystem coinParticleSystem;
        [SerializeField]
        private GameObject resurrectionLight;
        private ParticleSystem resurrectionParticleSystem;
        [SerializeField]
        private GameObject restartEffect;
        private ParticleSystem restartParticleSystem;
        [SerializeField]
        private AudioListener audioListener;
        private Transform audioListenerTransform;

        private Rigidbody2D rigidbody2D;
        private CircleCollider2D circleCollider2D;
        private SkeletonAnimation skeletonAnimation;
        /// <summary>
        /// This is written only through SceneHalfWidth and stays 0 until InitializeCamera reads it.
        /// </summary>
        private float startCameraPosX;
        #region 속성
        /// <summary>
        /// 연속 퍼펙트 점프 수
        /// </summary>
        public int PerfectCombo { get; set; }
        /// <summary>
        /// 착지로 모은 코인
        /// </summary>
        public int PlayCoin { get; set; }
        /// <summary>
        /// 황금새 블럭으로 모은 보상 코인
        /// </summary>
        public int RewardCoin { get; set; }
        /// <summary>
        /// 이번 도전에서 착지한 횟수 (시작 블럭 제외), 도전의 기록
        /// </summary>
        public int ProgressCount { get; set; }
        /// <summary>
        /// 착지 횟수 (시작 블럭 포함)
        /// </summary>
        public int Progress { get; set; }
        /// <summary>
        /// 더피를 적시고 있는 비구름 수
        /// </summary>
        public int WetCount { get; set; }
        /// <summary>
        /// 최대 체력
        /// </summary>
        public int MaxLife { get; set; }
        /// <summary>
        /// 가짜 블럭을 밟은 횟수
        /// </summary>
        public int FakeCount { get; set; }
        /// <summary>
        /// 첫 착지 후 입력을 받을 준비가 되었는지
        /// </summary>
        public bool GameReady { get; set; }
        /// <summary>
        /// StartStage overwrites this with MaxLife before play begins.
        /// </summary>
        private int life = 1000;
        /// <summary>
        /// 현재 체력 (0 아래로 내려가지 않는다)
        /// </summary>
        public int CurrentLife
        {
            get
            {
                return life;
            }
            set
            {
                life = value;
                #region 체력 컨트롤

                // 체력이 0보다 작아지면 0으로 고정
                if (life <= 0)
                {
                    life = 0;
                }
                #endregion
            }
        }
        /// <summary>
        /// 오르거나 젖었을 때의 흔들림 연출
        /// </summary>
        public ConfusionPlayer ConfusionPlayer
        {
            get
            {
                return confusionPlayer;
            }
        }
        private DuffyState state;
        /// <summary>
        /// 더피의 상태 (바꾸면 코루틴을 멈추고 상태에 들어간다)
        /// </summary>
        public DuffyState State
        {
            get { return state; }
            set
            {
                state = value;
                // Every assignment to State stops all coroutines on this object, including Sleep
                // and GetReadyGame. A coroutine that must survive a state change has to be started
                // after the assignment.
                StopAllCoroutines();
                switch (state)
                {
                    // Appear is not a playing state, but Jump's OnStart switches to Jump, and that
                    // lets Land run after this first jump.
                    case DuffyState.Appear:
                        // 더피의 위치를 정한다
                        MonoSingleton<DuffyController>.Transform.position = Vector3.zero + Vector3.left * 2.048f;

                        // 더피가 처음 시작할 블럭으로 움직인다
                        Move(MonoSingleton<BlockGenerator>.Instance.FirstBlock);
                        break;
                    // Duffy restarts on the previous block. He drops to its bottom, rises to its
                    // top over JUMPPOWER (1.5) seconds while sleeping, then waits 4 s more in
                    // CompleteResurrection.
                    case DuffyState.Resurrect:
                        // 더피의 위치를 이전 블럭의 바닥으로 이동
                        MonoSingleton<DuffyController>.Transform.position = MonoSingleton<BlockGenerator>.Instance.PreviousBlock.Bottom;

                        // 이전 블럭이 부서지는 블럭이라면 블럭을 복구시킨다
                        if (MonoSingleton<BlockGenerator>.Instance.PreviousBlock.Type == BlockCategory.Decay)
                        {
                            MonoSingleton<BlockGenerator>.Instance.PreviousBlock.GetComponent<DecayBlock>().Restore();
                        }

                        // 더피가 꼭대기로 올라간다
                        MonoSingleton<DuffyController>.Transform.DOMove(MonoSingleton<BlockGenerator>.Instance.PreviousBlock.Top, JUMPPOWER)
                            .SetEase(Ease.Linear)
                            .OnStart(() =>
                            {
                                // 잠자는 모션을 추가
                                skeletonAnimation.state.SetAnimation(0, "Sleep", true);
                            })
                            .OnComplete(() =>
                            {
                                StartCoroutine(CompleteResurrection(4.0f));
                            });
                        break;
                    case DuffyState.Idle:
                        // 대기 상태가 되면 idle 모션을 한다
                        skeletonAnimation.state.SetAnimation(0, "Idle", true);

                        // 대기상태에서 터치가 눌려 있으면 바로 점프 준비 모션으로 넘어간다(빠른 연속 점프 허용)
                        if (PlayerInput.ButtonDown)
                        {
                            JumpReady();
                        }
                        // 대기상태로 일정 시간이 지나면 잠자기 상태로 들어간다
                        else
                        {
                            // The next State assignment cancels Sleep, so the sleep motion only
                            // plays after SLEEPDELAY (6 s) of unbroken idling.
                            StartCoroutine(Sleep());
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 사망 원인을 넣으면 더피가 죽고 실패 또는 부활 여부를 묻는다
        /// </summary>
        public DeathCategory Death
        {
            set
            {
                // Only the first death of a run is handled, because Appear, Die and Succeed all
                // return here.
                if (!IsPlaying())
                {
                    return;
                }
                CurrentLife = 0;
                // This assigns the field, not State, so no coroutine is stopped and no state entry
                // runs. IsPlaying turns false here, which makes every later Death or Wound call
                // return early.
                state = DuffyState.Die;
                switch (value)
                {
                    case DeathCategory.Falling:
                        StartCoroutine(DiebyFalling());

                        // 실패 이펙트를 불러온다
                        FailStage(3.5f);
                        break;
                    case DeathCategory.Fake:
                        StartCoroutine(DiebyFalling());

                        // 가짜블럭을 한번도 밟지 않았다면 부활 여부를 묻는다
                        if (FakeCount == 0)
                        {
                            // QueryResurrect increments FakeCount, so only the first fake-block
                            // death offers resurrection and a later one takes the FailStage
                            // branch. This branch skips FailStage, so runEnded stays false while
                            // the offer is open.
                            QueryResurrect(3.5f);
                        }
                        // 두번째면 바로 패배 이펙트를 불러온다
                        else
                        {
                            FailStage(3.5f);
                        }
                        break;
                    case DeathCategory.Exhausting:
                        StartCoroutine(DieByExhausting());

                        // 실패 이펙트를 불러온다
                        FailStage(3.5f);
                        break;
                    case DeathCategory.Missing:
                        skeletonAnimation.state.SetAnimation(0, "Idle", true);
                        skeletonAnimation.state.AddAnimation(0, "Think", false, 2f);

                        // 실패 이펙트를 불러온다
                        FailStage(4f);
                        break;
                    case DeathCategory.Hijacking:
                        MonoSingleton<EnemyController>.Instance.Snatch();

                        // 실패 이펙트를 불러온다
                        FailStage(4.5f);
                        break;
                    case DeathCategory.Sting:
                        skeletonAnimation.state.SetAnimation(0, "Stabbed", false);

                        // 실패 이펙트를 불러온다
                        FailStage(3f);
                        break;
                    case DeathCategory.Caught:
                        // 실패 이펙트를 불러온다
                        FailStage(3.5f);
                        break;
                    case DeathCategory.Swallowed:
                        // 실패 이펙트를 불러온다
                        FailStage(3.5f);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 피해 종류를 넣으면 체력이 줄고, 다 떨어지면 죽는다
        /// </summary>
        public DamageCategory Wound
        {
            set
            {
                if (!IsPlaying())
                {
                    return;
                }
                switch (value)
                {
                    // A climb costs nothing here, because Move charges it by height.
                    case DamageCategory.Climbing:
                        break;
                    case DamageCategory.Sting:
                        CurrentLife -= 5;
                        // CurrentLife is clamped at 0, so <= 0 here means exactly 0.
                        if (CurrentLife <= 0)
                        {
                            Death = DeathCategory.Sting;
                        }
                        else
                        {
                            skeletonAnimation.state.SetAnimation(0, "Pricked", false);
                            skeletonAnimation.state.AddAnimation(0, "Idle", true, 0f);
                        }
                        break;
                    case DamageCategory.Wetting:
                        // Wetting plays no hurt animation, and running out of life from it counts
                        // as exhaustion.
                        CurrentLife -= 5;
                        if (CurrentLife <= 0)
                        {
                            Death = DeathCategory.Exhausting;
                        }
                        break;
                    case DamageCategory.Thunder:
                        CurrentLife -= 20;
                        if (CurrentLife <= 0)
                        {
                            Death = DeathCategory.Exhausting;
                        }
                        else
                        {
                            skeletonAnimation.state.SetAnimation(0, "Pricked", false);
                            skeletonAnimation.state.AddAnimation(0, "Idle", true, 0f);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private float SceneHalfWidth
        {
            get
            {
                // Getter side effect: this caches the value in startCameraPosX, which Update uses
                // as the X follow threshold. The float size is multiplied first, so nothing is
                // integer-divided. For example, size 5 at 1920x1080 gives 5 * 1920 / 1080 ≈ 8.89.
                startCameraPosX = Camera.main.orthographicSize * Screen.width / Screen.height;
                return startCameraPosX;
            }
        }

        /// <summary>
        /// 등장, 사망, 성공 상태가 아니면 플레이 중
        /// </summary>
        public bool IsPlaying()
        {
            if (state == DuffyState.Appear || state == DuffyState.Die || state == DuffyState.Succeed)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 함수

        #region 행동
        /// <summary>
        /// there 블럭으로 이동한다. here 가 있으면 높이 차이만큼 오르거나 떨어진다
        /// </summary>
        public void Move(Block there, Block here = null)
        {
            // 점프 효과음을 재생시킨다 (캐릭터의 발소리가 재생이 안되는 문제가 있어서 남겨두었다)
            FXPlayer.Instance.Play(jumpSound);

            // here가 없을 때 : 바로 도착할 블럭으로 점프한다
            if (here == null)
            {
                //점프하여 착지한다
                Jump(there.LandingPoint, () => { Land(); });
            }
            else
            {
                // 도착지가 시점보다 높을 때 : 현재 위치에서 도착할 높이로 올라간 후 착지한다
                if (here.TopHeight < there.TopHeight)
                {
                    // 올라가는 거리에 비례하여 현재 수치가 감소한다
                    CurrentLife -= (int)(LIFEDECREMENT * (there.TopHeight - here.TopHeight));

                    // 현재 위치에서 도착할 블럭의 높이로 올라간다
                    Climb(there.TopHeight, () =>
                    {
                        // 블럭으로 점프한다
                        Jump(there.LandingPoint, () => { Land(); });
                    });
                }
                // 높이가 같거나 낮을 때
                else
                {
                    // 블록의 LandingPoint 지점으로 점프한다
                    Jump(new Vector3(there.LandingPoint.x, here.TopHeight, 0), () =>
                    {
                        // 도착할 블럭의 높이로 떨어진다
                        Fall(there.TopHeight, () =>
                        {
                            // 착지한다
                            Land();
                        });
                    });
                }
            }
        }

        // 착륙
        private void Land()
        {
            // A tween that completes after death lands nothing and does not bring the Idle state
            // back.
            if (IsPlaying())
            {
                // 대기 상태로 변경
                State = DuffyState.Idle;

                // 현재 도착한 블럭을 저장한다
                Block landedBlock = MonoSingleton<BlockGenerator>.Instance.CurrentBlock;

                // 착지시킨다
                landedBlock.Land();

                // 전진했음을 프로그래스 표시한다
                Progress++;

                // 살아서 착지했으면 도전 기록을 올린다 (가짜 블럭은 세지 않는다)
                if (IsPlaying())
                {
                    // landedBlock.Land() may change the state, so IsPlaying is checked again.
                    // Progress counts every landing; ProgressCount counts only landings Duffy
                    // survives.
                    ProgressCount++;
                    PlayChallengePanelControl.Instance.Progress = ProgressCount;
                }

                // 준비가 된 상태일 때
                if (GameReady)
                {
                    // 코인이 팝업한다
                    PopCoins();

                    // 자동으로 블럭이 보충된다
                    MonoSingleton<BlockGenerator>.Instance.OnCallBlock();
                }
                // 아직 준비가 안된 상태일 때
                else
                {
                    // This is started after State = Idle above, because that assignment stops all
                    // coroutines. The first landing, on the start block, only opens input 0.5 s
                    // later.
                    StartCoroutine(GetReadyGame(.5f));
                }
            }
        }

        #region 포식자1 뱀
        /// <summary>
        /// 거미줄에 걸려 caughtPosition 으로 끌려간다
        /// </summary>
        public void GetCaughtByWeb(Vector3 caughtPosition)
        {
            skeletonAnimation.gameObject.GetComponent<MeshRenderer>().sortingLayerName = "Obstacle";
            skeletonAnimation.gameObject.GetComponent<MeshRenderer>().sortingOrder = 1;
            // Struggle raises TimeScale to 5, so it is reset before the pull.
            skeletonAnimation.state.TimeScale = 1;

            // The landing tweens are killed so they don't fight the pull toward the web.
            MonoSingleton<DuffyController>.Transform.DOKill();
            MonoSingleton<DuffyController>.Transform.DOMove(caughtPosition, .5f);
        }

        /// <summary>
        /// 발버둥친다
        /// </summary>
        public void Struggle()
        {
            skeletonAnimation.state.SetAnimation(0, "Pricked", true);
            skeletonAnimation.state.TimeScale = 5f;
        }

        /// <summary>
        /// 뱀의 입으로 빨려 들어간다
        /// </summary>
        public void GoToSnakeMouse(Vector3 mousePosition)
        {
            skeletonAnimation.gameObject.GetComponent<MeshRenderer>().sortingLayerName = "Obstacle";
            skeletonAnimation.gameObject.GetComponent<MeshRenderer>().sortingOrder = 0;

            MonoSingleton<DuffyController>.Transform.DOKill();
            // Duffy overshoots 2 units above the mouth, struggles, then sinks in, 0.3 s in total.
            MonoSingleton<DuffyController>.Transform.DOMove(mousePosition + Vector3.up * 2, .15f).OnComplete(() =>
            {
                Struggle();
                MonoSingleton<DuffyController>.Transform.DOMove(mousePosition, .15f);
            });

        }
        #endregion
        #region 포식자2 독수리

        /// <summary>
        /// 독수리에게 낚아챔을 당함
        /// </summary>
        public void Snatched()
        {
            // 중력 요소를 끈다
            rigidbody2D.isKinematic = true;

            // 덥피를 움직이지 못하게 한다
            MonoSingleton<DuffyController>.Transform.DOKill();

            // 정렬 레이어를 적으로 변경
            skeletonAnimation.gameObject.GetComponent<MeshRenderer>().sortingLayerName = "Enemy";

            // 정렬 순서를 적과 같이 함
            skeletonAnimation.gameObject.GetComponent<MeshRenderer>().sortingOrder = 0;

            // 발버둥친다
            CurrentLife = 0;
            // After this Duffy is parented to the enemy, so he moves with it.
            Struggle();

            // 적의 자식으로 들어간다
            MonoSingleton<DuffyController>.Transform.SetParent(MonoSingleton<EnemyController>.Transform);
        }
        #endregion

        /// <summary>
        /// 퍼펙트 점프: 콤보를 올리고 3콤보 이상이면 체력을 회복한다
        /// </summary>
        public void CallPerfect()
        {
            // 퍼펙트 점프 멘트를 불러온다
            PopPerfectEffect();

            // 퍼펙트 점프 이펙트를 불러온다
            PopJumpEffect(true);

            // 현재 콤보값 증가
            PerfectCombo++;

            // 5콤보 이상일 때
            if (PerfectCombo >= 5)
            {
                // 다 회복시켜주기엔 아깝다
                if (CurrentLife + 10 >= MaxLife)
                {
                    // If the heal would reach or pass MaxLife, life is clamped and no heal effect
                    // plays. For example, 92 life at combo 5 becomes 100 silently.
                    CurrentLife = MaxLife;
                }
                else
                {
                    // 체력 회복
                    CurrentLife += 10;


                    // 회복 이펙트 발동
                    PopHealEffect(true);
                }

                // 콤보 멘트 팝업
                PopComboEffect(ComboType.Excellent);
            }
            // 3콤보 이상일 때
            else if (PerfectCombo >= 3)
            {
                // 다 회복시켜주기엔 아깝다
                if (CurrentLife + 5 >= MaxLife)
                {
                    // Combo 3–4 heals 5 with the same clamp, so 97 becomes 100 with no effect.
                    // Combo 1–2 only shows Good.
                    CurrentLife = MaxLife;
                }
                else
                {
                    // 체력 회복
                    CurrentLife += 5;


                    // 회복 이펙트 발동
                    PopHealEffect(false);
                }

                // 콤보 멘트 팝업
                PopComboEffect(ComboType.Nice);
            }
            else
            {
                // 콤보 멘트 팝업
                PopComboEffect(ComboType.Good);
            }
        }

        /// <summary>
        /// 퍼펙트 콤보를 끊는다
        /// </summary>
        public void CanclePerfectCombo()
        {
            // 점프 실패 이펙트
            PopJumpEffect(false);

            // 퍼펙트 카운트 초기화
            PerfectCombo = 0;
        }

        /// <summary>
        /// 점프 준비 모션
        /// </summary>
        public void JumpReady()
        {
            skeletonAnimation.state.SetAnimation(0, "JumpReady", true);
        }
        #endregion

        #region 스테이지 초기화
        // 도전을 시작한다.
        private void StartStage()
        {
            // 현재 체력을 설정
            CurrentLife = MaxLife;

            // 보상 코인 초기화
            PlayCoin = 0;

            // 퍼펙트 점프 콤보 초기화
            PerfectCombo = 0;

            // 진행 카운트 초기화 (시작 블럭에 착지하면 0)
            ProgressCount = -1;

            // 진행 상황
            Progress = 0;

            // 젖은 횟수 초기화
            WetCount = 0;

            // 가짜블럭 초기화
            FakeCount = 0;

            // 게임 준비 초기화
            GameReady = false;

            // JUMPDURATION이 지나면 등장
            StartCoroutine(Utility.DelayAction(JUMPDURATION, () =>
            {
                State = DuffyState.Appear;
            }));
        }
        #endregion

        #region 패배
        /// <summary>
        /// 도전을 끝낸다: 코인, 기록, 별을 저장하고 delay 후 결과 화면을 부른다
        /// </summary>
        public void FailStage(float delay = 0)
        {
            // 결과는 한 번만 처리한다 (뒤로가기 키는 누르고 있는 동안 계속 부른다)
            if (runEnded)
            {
                return;
            }
            // runEnded is never cleared in this class. Death count, coins, record and stars are
            // therefore committed at most once per run.
            runEnded = true;

            // 플레이 중에 불렸다면(뒤로가기) 더피를 멈춘다
            if (IsPlaying())
            {
                // The state is still playing here only when FailStage is called directly. DOKill
                // stops any jump, climb or fall in mid-air.
                state = DuffyState.Die;
                MonoSingleton<DuffyController>.Transform.DOKill();
            }

            // 실패 횟수 증가
            FileSystem.FileData.DeathCount++;

            // 기존코인 보여주기
            ResultControl.OldCoins = FileSystem.FileData.Coin;
            ResultControl.OldStars = FileSystem.FileData.Star;

            // 플레이 코인과 황금새 보상 코인
            ResultControl.PlayScore = PlayCoin;
            ResultControl.Reward = RewardCoin;

            // 모은 코인을 더해준다
            FileSystem.FileData.Coin += ResultControl.PlayScore + ResultControl.Reward;

            #region 레코드 처리
            // This index picks from LEADERBOARD_IDS and is cast back to ChallengeType in
            // CallResult, so that array must follow the enum order. PostScore sends the stored
            // best, not this run's count.
            int challenge = (int)MonoSingleton<BlockGenerator>.Instance.CurrentChallengeType;
            // ProgressCount stays -1 until the start block is landed on, so a run that ends before
            // then records 0.
            int record = Mathf.Max(ProgressCount, 0);
            ResultControl.ProgressRecord = record;
            // The comparison is strictly greater, so tying the stored record leaves it unchanged
            // and NewRecord false.
            ResultControl.NewRecord = record > FileSystem.FileData.Challenges.GetRecord(challenge);
            if (ResultControl.NewRecord)
            {
                // 기록을 갱신
                FileSystem.FileData.Challenges.SetRecord(record, challenge);
            }
            #endregion

            // 얻은 별을 더해준다
            ResultControl.Rank = record / STARPROGRESS;
            // Rank is record / STARPROGRESS with integer division, so a record of 27 gives 2
            // stars. Stars are added on every run, not only on a new record.
            FileSystem.FileData.Star += ResultControl.Rank;

            // 리더보드에 최고 기록 갱신
            Singleton<PlayService>.Instance.PostScore(FileSystem.FileData.Challenges.GetRecord(challenge), LEADERBOARD_IDS[challenge]);

            // delay 후에 도전 결과 판넬을 표시
            StartCoroutine(CallResult(delay, challenge));
        }
        #endregion

        #region 유니티 기본 함수
        private void Awake()
        {
            // PlayChallengePanelControl.Start 가 읽기 전에 최대 체력을 정한다
            MaxLife = MAXLIFE;

            camTransform = Camera.main.transform;

            audioListenerTransform = audioListener.transform;

            rigidbody2D = GetComponent<Rigidbody2D>();
            // Movement is driven by tweens, so physics stays off the body.
            rigidbody2D.isKinematic = true;

            circleCollider2D = GetComponent<CircleCollider2D>();

            resurrectionParticleSystem = resurrectionLight.GetComponent<ParticleSystem>();
            // The resurrection light stays hidden until CompleteResurrection plays it.
            resurrectionLight.SetActive(false);

            restartParticleSystem = restartEffect.GetComponent<ParticleSystem>();
            restartEffect.SetActive(false);

            perfectParticleSystem = perfectTransform.GetComponent<ParticleSystem>();
            perfectAudioSource = perfectTransform.GetComponent<AudioSource>();

            fullRecoveryParticleSystem = fullRecoveryTransform.GetComponent<ParticleSystem>();

            recoveryParticleSystem = recoveryTransform.GetComponent<ParticleSystem>();
            comboGoodAnimator = comboGood.GetComponent<Animator>();
            comboNiceAnimator = comboNice.GetComponent<Animator>();
            comboExcellentAnimator = comboExcellent.GetComponent<Animator>();
        }

        private void PopComboEffect(ComboType type)
        {
            switch (type)
            {
                case ComboType.Good:
                    comboGood.SetActive(true);
                    comboGoodAnimator.SetTrigger("Pop");
                    break;
                case ComboType.Nice:
                    comboNice.SetActive(true);
                    comboNiceAnimator.SetTrigger("Pop");
                    break;
                case ComboType.Excellent:
                    comboExcellent.SetActive(true);
                    comboExcellentAnimator.SetTrigger("Pop");
                    break;
                default:
                    break;
            }
        }

        private void PopPerfectEffect()
        {
            // 현재 블럭 위에서 팝업
            perfectTransform.position = MonoSingleton<BlockGenerator>.Instance.CurrentBlock.TopLeft;
            perfectParticleSystem.Play();
            perfectAudioSource.volume = FXPlayer.Instance.Volume;
            perfectAudioSource.Play();
        }

        private void PopHealEffect(bool full)
        {
            // 현재 블럭 위에서 팝업
            if (full)
            {
                fullRecoveryTransform.position = MonoSingleton<BlockGenerator>.Instance.CurrentBlock.LandingPoint;
                fullRecoveryParticleSystem.Play();
            }
            else
            {
                // 현재 블럭 위에서 팝업
                recoveryTransform.position = MonoSingleton<BlockGenerator>.Instance.CurrentBlock.LandingPoint;
                recoveryParticleSystem.Play();
            }
        }

        private void PopJumpEffect(bool perfect)
        {
            // 현재 위치에서 팝업
            if (perfect)
            {
                // 퍼펙트 점프 효과 팝업
                perfectJumpEffectTransform.position = MonoSingleton<DuffyController>.Transform.position;
                perfectJumpEffectParticleSystem.Play();
            }
            else
            {
                // 점프 효과 팝업
                jumpEffectTransform.position = MonoSingleton<DuffyController>.Transform.position;
                jumpEffectParticleSystem.Play();
            }
        }

        private void PopCoins()
        {
            // 1 코인, 퍼펙트 상태면 2코인 (보너스가 있으면 2배)
            int playCoin = 0;
            // PerfectCombo > 0 means the last jump was perfect. A perfect landing pays 2 coins
            // instead of 1, and BonusCoin doubles either amount.
            if (PerfectCombo > 0)
            {
                playCoin = 2;
                if (FileSystem.FileData.BonusCoin)
                {
                    playCoin += 2;
                }
            }
            else
            {
                playCoin = 1;
                if (FileSystem.FileData.BonusCoin)
                {
                    playCoin += 1;
                }
            }
            int rewardCoin = 0;
            // A gold bird block adds 4 reward coins, or 8 with BonusReward. These are kept apart
            // from PlayCoin.
            if (MonoSingleton<BlockGenerator>.Instance.CurrentBlock.Type == BlockCategory.BirdGold)
            {
                rewardCoin += 4;
                if (FileSystem.FileData.BonusReward)
                {
                    rewardCoin += 4;
                }
            }
            PlayCoin += playCoin;
            RewardCoin += rewardCoin;

            // 현재 블럭 위에서 팝업
            coinParticleSystem.transform.position = MonoSingleton<BlockGenerator>.Instance.CurrentBlock.LandingPoint;

            // 획득 코인 수량에 맞게 팝업시킨다
            coinParticleSystem.maxParticles = playCoin + rewardCoin;
            // The burst emits exactly the earned count. For example, a perfect landing with
            // BonusCoin on a gold block with BonusReward gives 4 + 8 = 12 particles.
            coinParticleSystem.emission.SetBursts(new ParticleSystem.Burst[] { new ParticleSystem.Burst(0, (short)(playCoin + rewardCoin), (short)(playCoin + rewardCoin)) });
            coinParticleSystem.Play();
        }

        // 시작문
        private void Start()
        {
            #region 에셋 로딩
            // 더피 스케렐톤 애니메이션 불러오기
            skeletonAnimation = Singleton<CostumeAssetLoader>.Instance.CostumeSkeletonAnimation;

            // 점프 효과음 불러오기
            jumpSound = Singleton<CostumeAssetLoader>.Instance.JumpSound;

            // 점프 이펙트 프리팹 불러오기
            jumpEffects = Instantiate(Singleton<CostumeAssetLoader>.Instance.JumpEffect);
            jumpEffectTransform = jumpEffects.transform;
            jumpEffectParticleSystem = jumpEffects.GetComponent<ParticleSystem>();


            // 퍼펙트 점프 이펙트 프리팹 불러오기
            perfectJumpEffects = Instantiate(Singleton<CostumeAssetLoader>.Instance.PerfectJumpEffect);
            perfectJumpEffectTransform = perfectJumpEffects.transform;
            perfectJumpEffectParticleSystem = perfectJumpEffects.GetComponent<ParticleSystem>();

            // RewardCoin is reset only here; StartStage resets PlayCoin but not RewardCoin.
            RewardCoin = 0;
            PlayCoin = 0;

            #endregion

            #region 카메라 생성
            // 카메라 영역 고정
            InitializeCamera();
            #endregion

            StartStage();
        }

        // 유니티 기본 업데이트
        private void FixedUpdate()
        {
            if (IsPlaying())
            {
                #region 추락사
                // 현재 블럭 높이의 일정 이하로 추락했을 때
                if (MonoSingleton<DuffyController>.Transform.position.y < MonoSingleton<MapController>.Instance.DeadLine)
                {
                    // 낚아챌 높이를 계산한다
                    float targetHeight = MonoSingleton<DuffyController>.Transform.position.y - FALLSPEED * Time.deltaTime * MonoSingleton<EnemyController>.Instance.SnatchDelay;

                    // 낚아챌 높이를 적에게 전달한다
                    MonoSingleton<EnemyController>.Instance.SnatchHeight = targetHeight;

                    // targetHeight extends one frame of fall by SnatchDelay. With deltaTime 0.02
                    // and SnatchDelay 1 it is 9.8 * 0.02 * 1 = 0.196 below the current y.
                    // SnatchHeight is assigned before Death triggers Snatch.
                    MonoSingleton<DuffyController>.Transform.DOKill();
                    MonoSingleton<DuffyController>.Transform.DOMoveY(targetHeight, MonoSingleton<EnemyController>.Instance.SnatchDelay);

                    // Death makes IsPlaying false, so this branch runs at most once per run.
                    Death = DeathCategory.Hijacking;
                }
                #endregion
            }
        }

        // 유니티 기본 업데이트
        private void Update()
        {
            #region 게임이 플레이 상황일 때
            if (!IsPlaying())
            {
                return;
            }

            // 오디오리스너 이동
            audioListenerTransform.position = new Vector3(MonoSingleton<DuffyController>.Transform.position.x, 0, MonoSingleton<DuffyController>.Transform.position.z);

            #region 카메라 컨트롤
            // 더피가 화면 가로 크기의 절반보다 왼쪽이면 X축은 따라가지 않는다 (도전은 끝이 없어 오른쪽 끝은 없다)
            float camPosX = MonoSingleton<DuffyController>.Transform.position.x <= startCameraPosX ? camTransform.position.x : MonoSingleton<DuffyController>.Transform.position.x;

            // Duffy의 y좌표가 맵 스테이지보다 아래 있을 때
            if (MonoSingleton<DuffyController>.Transform.position.y < MonoSingleton<MapController>.Instance.FloorLine)
            {
                // Below FloorLine the camera holds at the floor line. X stays put until Duffy
                // passes startCameraPosX, then follows him with no right limit.
                camTransform.position = new Vector3(
                camPosX,
                MonoSingleton<MapController>.Instance.FloorLine,
                camTransform.position.z);
            }
            else
            {
                camTransform.position = new Vector3(
                camPosX,
                MonoSingleton<DuffyController>.Transform.position.y,
                camTransform.position.z);
            }
            #endregion
            #endregion
        }
        #endregion

        #region 카메라 생성
        // 카메라의 초기 시점을 위치시킨다
        private void InitializeCamera()
        {
            // 카메라 트랜스폼 불러오기
            Transform camTransform = Camera.main.transform;

            // X is half the screen width minus the previous block's half width. Reading
            // SceneHalfWidth here also sets startCameraPosX for Update.
            camTransform.position = new Vector3(
                SceneHalfWidth - MonoSingleton<BlockGenerator>.Instance.PreviousBlock.HalfWidth,
                MonoSingleton<DuffyController>.Transform.position.y,
                camTransform.position.z);
        }
        #endregion

        #region 행위
        // 점프
        private void Jump(Vector3 targetPosition, Action complete = null)
        {
            //점프에 타겟지점을 설정한다
            MonoSingleton<DuffyController>.Transform.DOJump(targetPosition, JUMPPOWER, 1, 0.5f)
                .SetEase(Ease.OutQuad)
                .OnStart(() =>
                {
                    // 현재 상태를 점프로 변경한다
                    State = DuffyState.Jump;

                    // 점프 모션으로 변경
                    skeletonAnimation.state.SetAnimation(0, "Jump", false).TimeScale = 1.3333334f;
                })
                .OnComplete(() =>
                {
                    // 아이들 모션으로 변경
                    skeletonAnimation.state.SetAnimation(0, "Idle", true);

                    // 완료 콜백이 있다면 호출한다
                    if (complete != null)
                    {
                        // complete runs after Idle is set, so a following Fall or Land can replace
                        // the motion.
                        complete.Invoke();
                    }
                });
        }

        // 높이 변경
        private void Climb(float targetHeight, Action complete = null)
        {
            // targetHeight 지점의 높이에 CLIMBSPEED만큼의 속도로 올라간다
            float duration = (targetHeight - MonoSingleton<DuffyController>.Transform.position.y) / CLIMBSPEED;
            // The duration is distance / CLIMBSPEED; Move only climbs when the target block is
            // higher.
            MonoSingleton<DuffyController>.Transform.DOMoveY(targetHeight, duration)
                .SetEase(Ease.InOutQuad)
                .OnStart(() =>
                {
                    // 오르기 상태로 변경한다
                    State = DuffyState.Climb;

                    // 오르는 동안 흔들림 연출
                    confusionPlayer.Play();

                    // 점프 모션으로 변경
                    skeletonAnimation.state.SetAnimation(0, "Jump", true);
                })
                .OnComplete(() =>
                {
                    // 이펙트 연출을 멈춘다
                    confusionPlayer.Stop();

                    // 완료 콜백이 있다면 호출한다
                    if (complete != null)
                    {
                        complete.Invoke();
                    }
                });
        }

        // 낙하
        private void Fall(float targetHeight, Action complete = null)
        {
            // targetHeight 지점까지 FALLSPEED만큼의 속도로 떨어진다
            float duration = (MonoSingleton<DuffyController>.Transform.position.y - targetHeight) / FALLSPEED;
            // Equal heights give a zero-length tween that completes at once.
            MonoSingleton<DuffyController>.Transform.DOMoveY(targetHeight, duration)
                .SetEase(Ease.InQuad)
                .OnStart(() =>
                {
                    // 낙하 상태로 변경한다
                    State = DuffyState.Fall;
                })
                .OnComplete(() =>
                {
                    // 아이들 모션으로 변경
                    skeletonAnimation.state.SetAnimation(0, "Idle", true);

                    // 완료 콜백이 있다면 호출한다
                    if (complete != null)
                    {
                        complete.Invoke();
                    }
                });
        }
        #endregion

        #region 부활
        // 광고를 본 뒤 ResurrectPanel 이 SendMessage 로 부른다
        private void Resurrect()
        {
            // 체력 1/4로 부활시킨다
            CurrentLife = Convert.ToInt32(MaxLife / 4f);

            // 부활 상태로 돌입
            State = DuffyState.Resurrect;

            // 가짜 블럭 제거
            FindObjectOfType<BlockGenerator>().SendMessage("DestoryFakeBlock");
        }
        private void QueryResurrect(float delay)
        {
            FakeCount++;
            StartCoroutine(CallResurrectPanel(delay));
        }
        #endregion
        #endregion

        #region 코루틴
        #region 부활
        private IEnumerator CallResurrectPanel(float delay)
        {
            yield return new WaitForSeconds(delay);

            // 부활 판넬 팝업
            FindObjectOfType<PlayChallengePanelControl>().SendMessage("PopUpResurrectPanel");
        }
        private IEnumerator CompleteResurrection(float delay)
        {
            resurrectionLight.SetActive(true);
            resurrectionParticleSystem.Play();

            // delay 만큼 대기
            yield return new WaitForSeconds(delay);

            // 재시작 이펙트를 팝업시킨다
            restartEffect.SetActive(true);
            restartParticleSystem.Play();

            // 부활 효과음을 재생한다
            FXPlayer.Instance.Play(FXCategory.CostumeGet);

            // 대기상태로 돌입
            State = DuffyState.Idle;

            // 블럭 복구
            FindObjectOfType<BlockGenerator>().SendMessage("RestoreBlock");

        }
        #endregion

        #region 사망 연출
        // 사망 시 추락 처리
        private IEnumerator DiebyFalling()
        {
            // 낙사 연출 모션
            skeletonAnimation.state.SetAnimation(0, "Fall", false);

            rigidbody2D.isKinematic = true;

            // As a trigger the body passes through blocks while it drops.
            circleCollider2D.isTrigger = true;
            // 아래쪽 화면 바깥으로 떨어짐
            yield return new WaitForSeconds(.5f);
            // The target is two view heights below world y 0 and is reached in 1 s.
            MonoSingleton<DuffyController>.Transform.DOMoveY(-Camera.main.orthographicSize * 2, 1).SetEase(Ease.InCubic);
        }

        // 사망 시 SP 소진 처리
        private IEnumerator DieByExhausting()
        {
            // Climb and jump tweens are killed first so they don't override the drop.
            MonoSingleton<DuffyController>.Transform.DOKill();

            // 사망 연출 모션
            skeletonAnimation.state.SetAnimation(0, "Die", false);

            rigidbody2D.isKinematic = true;

            circleCollider2D.isTrigger = true;

            // 화면 바깥으로 떨어져 사라짐
            yield return new WaitForSeconds(.5f);
            MonoSingleton<DuffyController>.Transform.DOMoveY(-Camera.main.orthographicSize * 2, 1).SetEase(Ease.InCubic);
        }
        #endregion

        #region 게임 종료
        // 커튼을 내리고 도전 종류에 맞는 기록 결과 판넬을 부른다
        private IEnumerator CallResult(float delay, int challenge)
        {
            yield return new WaitForSeconds(delay);
            // 커튼 내림
            Singleton<CurtainControl>.Instance.Close();
            // The panel is called only after the curtain has fully dropped, so the switch stays
            // hidden.
            yield return new WaitForSeconds(Singleton<CurtainControl>.Instance.RollSpeed);

            // A challenge value outside these three calls no panel.
            switch ((BlockGenerator.ChallengeType)challenge)
            {
                case BlockGenerator.ChallengeType.Mountain:
                    ResultControl.CallPanel(ResultControl.PanelCategory.Mountain);
                    break;
                case BlockGenerator.ChallengeType.Cliff:
                    ResultControl.CallPanel(ResultControl.PanelCategory.Cliff);
                    break;
                case BlockGenerator.ChallengeType.BirdForest:
                    ResultControl.CallPanel(ResultControl.PanelCategory.BirdForest);
                    break;
            }
        }
        #endregion

        #region 연출
        // 졸린 연출과 실제 대기 시간
        private IEnumerator Sleep()
        {
            yield return new WaitForSeconds(SLEEPDELAY);
            skeletonAnimation.state.SetAnimation(0, "Sleep", true);
        }
        #endregion

        #region 준비
        private IEnumerator GetReadyGame(float delay)
        {
            yield return new WaitForSeconds(delay);

            // Until this is set, Land neither pops coins nor calls blocks.
            GameReady = true;

            // 게임 화면을 표시
            playTouchScreen.SetActive(true);

            // 블럭을 보충함
            MonoSingleton<BlockGenerator>.Instance.OnCallBlock();
        }
        #endregion
        #endregion
    }
}
