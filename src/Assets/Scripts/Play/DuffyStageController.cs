/*
 * Drives the player character through one stage. It turns block-to-block moves into chained
 * DOTween jumps, climbs and falls, charges life for climbing and damage, and restores life through
 * perfect-jump combos. It also decides death and clear outcomes and moves the main camera and
 * audio listener with the character. Control runs mostly through the State setter, which first
 * stops every coroutine running on this component and then starts the new state's side effects, so
 * a delayed action here lasts only until the next State assignment. Start loads costume assets,
 * places the camera and calls StartStage, which resets the counters and sets Appear after a delay.
 * ClearStage and FailStage write coins, stars and progress into FileSystem.FileData and queue the
 * result screen through CallResult.
 */
using DG.Tweening;
using SoldeTro;
using RunawayDuffy;
using Spine.Unity;
using System;
using System.Collections;
using UnityEngine;

namespace RunawayDuffy
{
    public class DuffyStageController : MonoSingleton<DuffyStageController>
    {
        /// <summary>
        /// Caption chosen in CallPerfect after it increments the combo: Good for combos 1 and 2,
        /// Nice for 3 and 4, and Excellent for 5 and above.
        /// </summary>
        private enum ComboType
        {
            Good,
            Nice,
            Excellent
        }

        /// <summary>
        /// Applied through the Wound property: Sting and Wetting cost 5 life, Thunder costs 20, and
        /// Climbing costs nothing there because Move charges for climbing by height instead.
        /// </summary>
        public enum DamageCategory
        {
            Climbing,
            Sting,
            Wetting,
            Thunder
        }

        /// <summary>
        /// Applied through the Death property, each with its own delay before the result screen.
        /// Falling, Fake and Exhausting drop the character off screen, Missing plays a thinking
        /// pose, Hijacking hands over to the enemy controller, Sting plays a stab pose, and Caught
        /// and Swallowed only queue the fail result.
        /// </summary>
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

        /// <summary>
        /// The State setter runs work only for Appear, Resurrect, Idle and Climb. Die is entered by
        /// the Death property writing the field directly, and IsPlaying treats Appear, Die and
        /// Succeed as not playing.
        /// </summary>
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

        /// <summary>
        /// PlayScore on a clear is PlayCoin times this value, rounded by Convert.ToInt32 to the
        /// nearest integer with ties going to the even one. So 7 coins give 3.5, reported as 4,
        /// while 5 coins give 2.5, reported as 2.
        /// </summary>
        private const float PLAY_COIN_VALUE = 0.5f;
        private const int LIFERECOVERY = 5;
        /// <summary>
        /// Life lost per world unit climbed in Move. The product is truncated to int, so climbing
        /// 1.25 units costs 12 rather than 12.5.
        /// </summary>
        private const float LIFEDECREMENT = 10;
        /// <summary>
        /// Serves both as the arc height in Jump and as the 1.5 second duration of the resurrection
        /// climb.
        /// </summary>
        private const float JUMPPOWER = 1.5f;
        /// <summary>
        /// Used only as the delay before Appear in StartStage; the jump tween itself lasts a fixed
        /// 0.5 seconds.
        /// </summary>
        private const float JUMPDURATION = .75f;
        /// <summary>
        /// World units per second while climbing. Climb divides the height to gain by it, so rising
        /// 1.25 units takes 0.5 seconds.
        /// </summary>
        private const float CLIMBSPEED = 2.5f;
        /// <summary>
        /// World units per second when falling between blocks, and also the per-second drop
        /// FixedUpdate uses to work out the snatch height.
        /// </summary>
        private const float FALLSPEED = 9.8f;
        /// <summary>
        /// Seconds of undisturbed Idle before the Sleep pose starts; any State change in between
        /// cancels the wait.
        /// </summary>
        private const float SLEEPDELAY = 6f;

        private bool sleeping = false;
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
        /// Half the visible width in world units. Only the SceneHalfWidth getter writes it, and
        /// Update compares the character's x against it to decide whether the camera follows
        /// horizontally.
        /// </summary>
        private float startCameraPosX;
        #region 속성
        public int PerfectCombo { get; set; }
        public int PlayCoin { get; set; }
        public int RewardCoin { get; set; }
        public int ProgressCount { get; set; }
        public int Progress { get; set; }
        public int WetCount { get; set; }
        public int MaxLife { get; set; }
        public int FakeCount { get; set; }
        public bool GameReady { get; set; }
        /// <summary>
        /// Replaced by MaxLife in StartStage before play begins. GetRank reads this field directly
        /// rather than the property.
        /// </summary>
        private int life = 1000;
        /// <summary>
        /// Only the lower bound is enforced here: any result at or below 0 is stored as 0, so 3
        /// life minus a sting of 5 becomes 0. The MaxLife ceiling is kept by the checks in
        /// CallPerfect.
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
        public ConfusionPlayer ConfusionPlayer
        {
            get
            {
                return confusionPlayer;
            }
        }
        private DuffyState state;
        /// <summary>
        /// Every assignment, even of the same value, first stops all coroutines running on this
        /// component, so a pending Sleep or GetReadyGame ends at that point. The new state's side
        /// effects below then start afresh.
        /// </summary>
        public DuffyState State
        {
            get { return state; }
            set
            {
                state = value;
                StopAllCoroutines();
                switch (state)
                {
                    // Move is called without a starting block here, so it takes the direct jump
                    // path. Jump's OnStart then switches the state out of Appear, which lets the
                    // later Land call pass its IsPlaying check.
                    case DuffyState.Appear:
                        // 더피의 위치를 정한다
                        MonoSingleton<DuffyStageController>.Transform.position = Vector3.zero + Vector3.left * 2.048f;

                        // 더피가 처음 시작할 블럭으로 움직인다
                        Move(MonoSingleton<BlockPlayer>.Instance.FirstBlock);
                        break;
                    // The character restarts at the previous block's bottom, and a Decay block
                    // there is restored first. It then rises to that block's top over 1.5 seconds
                    // in the Sleep pose, and CompleteResurrection runs a 4 second glow before
                    // returning to Idle.
                    case DuffyState.Resurrect:
                        // 더피의 위치를 이전 블럭의 바닥으로 이동
                        MonoSingleton<DuffyStageController>.Transform.position = MonoSingleton<BlockPlayer>.Instance.PreviousBlock.Bottom;

                        // 이전 블럭이 부서지는 블럭이라면 블럭을 복구시킨다
                        if (MonoSingleton<BlockPlayer>.Instance.PreviousBlock.Type == BlockCategory.Decay)
                        {
                            MonoSingleton<BlockPlayer>.Instance.PreviousBlock.GetComponent<DecayStageBlock>().Restore();
                        }

                        // 더피가 꼭대기로 올라간다
                        MonoSingleton<DuffyStageController>.Transform.DOMove(MonoSingleton<BlockPlayer>.Instance.PreviousBlock.Top, JUMPPOWER)
                            .SetEase(Ease.Linear)
                            .OnStart(() =>
                            {
                                // 잠자는 모션을 추가
                                skeletonAnimation.state.SetAnimation(0, "Sleep", true);
                            })
                            .OnComplete(() =>
                            {
                                // Started from the tween callback, after the State assignment, so
                                // the setter's StopAllCoroutines doesn't cancel it.
                                StartCoroutine(CompleteResurrection(4.0f));
                            });
                        break;
                    // While the touch is still held, the jump-ready pose starts at once so jumps
                    // can chain; otherwise the Sleep timer starts. Starting the timer here, after
                    // StopAllCoroutines, keeps this same assignment from cancelling it.
                    case DuffyState.Idle:
                        // 대기 상태가 되면 idle 모션을 한다        
                        skeletonAnimation.state.SetAnimation(0, "Idle", true);

                        // 대기상태에서 터치가 눌려 있으면 바로 점프 준비 모션으로 넘어간다(빠른 연속 점프 허용)
                        if (PlayerStageInput.ButtonDown)
                        {
                            JumpReady();
                        }
                        // 대기상태로 일정 시간이 지나면 잠자기 상태로 들어간다
                        else
                        {
                            StartCoroutine(Sleep());
                        }
                        break;
                    // Set from the Climb tween's start, so in tutorial mode this message is
                    // requested on every climb.
                    case DuffyState.Climb:
                        // 튜토리얼 4에서 비행능력이완전없다는것을 인지시킨다
                        if (PlayControl.TutorialMode)
                        {
                            Singleton<TutorialPanelControl>.Instance.ShowMessage(TutorialPanelControl.MessageCategory.CannotFly);
                        }
                        break;
                    case DuffyState.Fall:
                        break;
                    case DuffyState.Jump:
                        break;
                    case DuffyState.JumpReady:
                        break;
                    case DuffyState.Die:
                        break;
                    case DuffyState.Succeed:
                        break;
                    default:
                        break;
                }
            }
        }

        public DeathCategory Death
        {
            set
            {
                // Makes death one-shot. The field is set to Die below without going through State,
                // so later Death or Wound calls return here and FixedUpdate stops checking the
                // dead line, while coroutines already running keep going.
                if (!IsPlaying())
                {
                    return;
                }
                CurrentLife = 0;
                state = DuffyState.Die;
                switch (value)
                {
                    case DeathCategory.Falling:
                        StartCoroutine(DiebyFalling());

                        // 실패 이펙트를 불러온다
                        FailStage(3.5f);
                        break;
                    // The first fake-block death offers resurrection: QueryResurrect raises
                    // FakeCount to 1, so a second one goes straight to FailStage. On the
                    // resurrection path FailStage isn't called, so DeathCount and coins stay
                    // unchanged.
                    case DeathCategory.Fake:
                        StartCoroutine(DiebyFalling());

                        // 가짜블럭을 한번도 밟지 않았다면 부활 여부를 묻는다
                        if (FakeCount == 0)
                        {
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
                    // No drop for this cause. Idle loops, Think is queued with a 2 second delay,
                    // and the fail result follows after 4 seconds.
                    case DeathCategory.Missing:
                        skeletonAnimation.state.SetAnimation(0, "Idle", true);
                        skeletonAnimation.state.AddAnimation(0, "Think", false, 2f);

                        // 실패 이펙트를 불러온다
                        FailStage(4f);
                        break;
                    // FixedUpdate sets this cause after it has already started tweening the
                    // character toward the snatch height; the enemy controller's Snatch takes over
                    // from there.
                    case DeathCategory.Hijacking:
                        MonoSingleton<EnemyStageController>.Instance.Snatch();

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
                    case DamageCategory.Climbing:
                        break;
                    // With 7 life, a sting leaves 2 and plays Pricked and then Idle. With 4 life,
                    // the setter clamps to 0 and the sting becomes a Sting death.
                    case DamageCategory.Sting:
                        CurrentLife -= 5;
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
                    // Wetting plays no reaction pose. It only costs life and, once life reaches 0,
                    // counts as exhaustion.
                    case DamageCategory.Wetting:
                        CurrentLife -= 5;
                        if (CurrentLife <= 0)
                        {
                            Death = DeathCategory.Exhausting;
                        }
                        break;
                    // Thunder costs 20. Like wetting, it ends in DieByExhausting when life reaches
                    // 0.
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

        /// <summary>
        /// Computed from the orthographic size and the screen aspect on every read, and cached in
        /// startCameraPosX. A size of 5 on a 1920 by 1080 screen gives 5 * 1920 / 1080 ≈ 8.89. The
        /// float product is formed before the division, so no integer division happens.
        /// </summary>
        private float SceneHalfWidth
        {
            get
            {
                startCameraPosX = Camera.main.orthographicSize * Screen.width / Screen.height;
                return startCameraPosX;
            }
        }

        /// <summary>
        /// Play means any state except Appear, Die and Succeed. Land, Death, Wound, FixedUpdate and
        /// Update all check this first.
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
        /// The tweens are chained by callbacks into a jump only, a climb then a jump, or a jump
        /// then a fall, each ending in Land. Example: standing at 1.0 and moving to a block topped
        /// at 2.25 costs (int)(10 * 1.25) = 12 life and climbs 1.25 units in 0.5 s before jumping.
        /// Going from 2.25 down to 1.0 jumps across at 2.25 and then falls 1.25 units in about 0.13
        /// s. The climb charge only lowers CurrentLife; it doesn't call Death.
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
        public void Land()
        {
            // Runs as the last callback of every Move path. Setting Idle first stops coroutines
            // and starts either Sleep or the jump-ready pose; then the block is told it was landed
            // on and Progress counts the step. The first landing after Appear finds GameReady
            // false and only schedules GetReadyGame, so coins start on the second landing. If a
            // jump starts within that 0.5 s, State = Jump stops the coroutine, and the next
            // landing schedules it again.
            if (IsPlaying())
            {
                // 대기 상태로 변경
                State = DuffyState.Idle;

                // 현재 도착한 블럭을 저장한다
                Block landedBlock = MonoSingleton<BlockPlayer>.Instance.CurrentBlock;

                // 착지시킨다
                landedBlock.Land();

                // 전진했음을 프로그래스 표시한다
                Progress++;

                // 준비가 된 상태일 때
                if (GameReady)
                {
                    // 코인이 팝업한다
                    PopCoins();

                    // 자동으로 블럭이 보충된다
                    MonoSingleton<BlockPlayer>.Instance.OnCallBlock();
                }
                // 아직 준비가 안된 상태일 때
                else
                {
                    StartCoroutine(GetReadyGame(.5f));
                }

                // 튜토리얼 모드 때는 지속적으로 관련 메시지 검사
                if (PlayControl.TutorialMode)
                {
                    // In tutorial mode these four message requests go out on every landing.
                    Singleton<TutorialPanelControl>.Instance.ShowMessage(TutorialPanelControl.MessageCategory.Recovery);
                    Singleton<TutorialPanelControl>.Instance.ShowMessage(TutorialPanelControl.MessageCategory.PredatorHawk);
                    Singleton<TutorialPanelControl>.Instance.ShowMessage(TutorialPanelControl.MessageCategory.Predator);
                    Singleton<TutorialPanelControl>.Instance.ShowMessage(TutorialPanelControl.MessageCategory.StopBlock);
                }
            }
        }

        #region 포식자1 뱀
        /// <summary>
        /// Puts the character on the Obstacle layer at order 1 and sets the animation speed back to
        /// 1 from the 5 that Struggle uses. It then kills running tweens so no jump or fall
        /// continues, and pulls the character to caughtPosition in 0.5 s.
        /// </summary>
        public void GetCaughtByWeb(Vector3 caughtPosition)
        {
            skeletonAnimation.gameObject.GetComponent<MeshRenderer>().sortingLayerName = "Obstacle";
            skeletonAnimation.gameObject.GetComponent<MeshRenderer>().sortingOrder = 1;
            skeletonAnimation.state.TimeScale = 1;

            MonoSingleton<DuffyStageController>.Transform.DOKill();
            MonoSingleton<DuffyStageController>.Transform.DOMove(caughtPosition, .5f);
        }

        /// <summary>
        /// Loops the Pricked pose at five times normal speed. GetCaughtByWeb sets the speed back to
        /// 1.
        /// </summary>
        public void Struggle()
        {
            skeletonAnimation.state.SetAnimation(0, "Pricked", true);
            skeletonAnimation.state.TimeScale = 5f;
        }

        /// <summary>
        /// Drops the character to Obstacle order 0 and moves it 2 units above the mouth in 0.15 s.
        /// It then starts struggling while sliding into the mouth over another 0.15 s.
        /// </summary>
        public void GoToSnakeMouse(Vector3 mousePosition)
        {
            skeletonAnimation.gameObject.GetComponent<MeshRenderer>().sortingLayerName = "Obstacle";
            skeletonAnimation.gameObject.GetComponent<MeshRenderer>().sortingOrder = 0;

            MonoSingleton<DuffyStageController>.Transform.DOKill();
            MonoSingleton<DuffyStageController>.Transform.DOMove(mousePosition + Vector3.up * 2, .15f).OnComplete(() =>
            {
                Struggle();
                MonoSingleton<DuffyStageController>.Transform.DOMove(mousePosition, .15f);
            });

        }
        #endregion
        #region 포식자2 독수리

        // 낚아챔을 당함
        public void Snatched()
        {
            // 중력 요소를 끈다
            rigidbody2D.isKinematic = true;

            // 덥피를 움직이지 못하게 한다
            MonoSingleton<DuffyStageController>.Transform.DOKill();

            // 정렬 레이어를 적으로 변경
            skeletonAnimation.gameObject.GetComponent<MeshRenderer>().sortingLayerName = "Enemy";

            // 정렬 순서를 적과 같이 함
            skeletonAnimation.gameObject.GetComponent<MeshRenderer>().sortingOrder = 0;

            // 발버둥친다
            CurrentLife = 0;
            // Setting CurrentLife to 0 above only clamps and stores the value; it neither changes
            // State nor calls Death. The next step parents the character to the enemy transform so
            // it is carried along.
            Struggle();

            // 적의 자식으로 들어간다
            MonoSingleton<DuffyStageController>.Transform.SetParent(MonoSingleton<EnemyStageController>.Transform);
        }
        #endregion

        // 퍼펙트 점프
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
                    // Reached when 10 more would meet or pass MaxLife. With MaxLife 100 and 95
                    // life, a fifth straight perfect sets 100 instead of 105 and shows no heal
                    // effect, only the Excellent caption.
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
                    // Same cap for combos 3 and 4 with a gain of 5. At 97 of 100 this line gives
                    // 100 with no effect, while at 40 of 100 the else path gives 45 with the small
                    // recovery effect.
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
        /// Shows the plain jump effect and resets the combo. The next perfect starts again at Good,
        /// and the next landing pays the 1-coin base.
        /// </summary>
        public void CanclePerfectCombo()
        {
            // 점프 실패 이펙트
            PopJumpEffect(false);

            // 퍼펙트 카운트 초기화
            PerfectCombo = 0;
        }

        // 점프 준비
        public void JumpReady()
        {
            // Loops the ready pose until Jump replaces it when its tween starts.
            skeletonAnimation.state.SetAnimation(0, "JumpReady", true);
        }
        #endregion

        #region 스테이지 초기화
        // 스테이지를 시작한다.
        public void StartStage()
        {
            // 스테이지에서 설정된 HP값을 호출한다
            MaxLife = StageDatabase.GetStageData(FileSystem.FileData.CurrentStage).HP[3];

            // 현재 체력을 설정
            CurrentLife = MaxLife;

            // 보상 코인 초기화
            PlayCoin = 0;

            // 퍼펙트 점프 콤보 초기화
            PerfectCombo = 0;

            // 진행 카운트 초기화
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
                // Appear is set by a delayed action JUMPDURATION (0.75 s) later. MaxLife comes
                // from HP[3], while GetRank uses HP[0] to HP[2] as star thresholds. RewardCoin
                // isn't reset here; Start zeroes it.
                State = DuffyState.Appear;
            }));
        }
        #endregion

        #region 스테이지 클리어
        /// <summary>
        /// Runs the clear bookkeeping in order: rank from remaining life, then the new-record flag
        /// and stored stars, the coin reward, total stars and the leaderboard post, the stage's
        /// quest unlock, stage progress and a one-time story unlock, and finally the result after 3
        /// s. Cheer starts after a random delay between 0.2 and 0.4 s.
        /// </summary>
        public void ClearStage()
        {
            // 골의 따따블 효과 팝업
            MonoSingleton<GoalController>.Instance.BeHappy();

            // 더피가 기뻐한다
            StartCoroutine(Cheer((1 + UnityEngine.Random.value) * 0.2f));

            // 관련된 스토리 인덱스
            int storyIndex = -1;

            // 얻은 별
            int rank = GetRank();

            // 결과 판넬에 통보
            ResultControl.Rank = rank;

            #region 레코드 처리
            // NewRecord is set only when the rank beats the stored stars. A rank of 2 against a
            // stored 2 keeps the old entry and the flag stays false.
            ResultControl.NewRecord = false;
            if (rank > FileSystem.FileData.Ranks.GetStar(FileSystem.FileData.CurrentStage))
            {
                ResultControl.NewRecord = true;
                // 기록을 갱신
                FileSystem.FileData.Ranks.SetStar(rank, FileSystem.FileData.CurrentStage);
            }
            #endregion

            #region 스테이지 보상
            // 기존코인 보여주기
            ResultControl.OldCoins = FileSystem.FileData.Coin;
            // Captured before the additions below, so both hold the totals from before this clear.
            // On stage 3 with ProgressedStage 3 and no TutorialGacha, Reward is chosen so the
            // stored total lands at 100 plus a random 0 to 9. With 40 coins and a PlayScore of 12,
            // Reward is 48 + r and Coin becomes 100 + r. Star gains the full rank on every clear,
            // replays included.
            ResultControl.OldStars = FileSystem.FileData.Star;


            // 플레이 점수는 플레이 코인의 절반
            ResultControl.PlayScore = Convert.ToInt32(PlayCoin * PLAY_COIN_VALUE);


            // 3-3 인트로 보상 고정
            if (FileSystem.FileData.ProgressedStage == 3 && FileSystem.FileData.CurrentStage == 3 && !FileSystem.FileData.TutorialGacha)
            {
                // 100 Coin 만큼 고정 보상
                ResultControl.Reward = 100 - (FileSystem.FileData.Coin + ResultControl.PlayScore) + UnityEngine.Random.Range(0, 10);
            }
            // 나머진 보상 결정함수를 호출한다
            else
            {
                // 보상코인을 보여준다
                ResultControl.Reward = PlayRewardControl.RewardCoin;
            }


            // 모은 코인을 더해준다
            FileSystem.FileData.Coin += ResultControl.PlayScore + ResultControl.Reward;

            // 얻은 별을 더해준다
            FileSystem.FileData.Star += rank;


            // 리더보드에 기록 갱신

            Singleton<PlayService>.Instance.PostScore(FileSystem.FileData.Star, "LEADERBOARD_ID_STAR");
            #endregion

            #region 퀘스트 언락
                // Unlocks the quest entry for the current stage on every clear, replay or not.
                FileSystem.FileData.Quests.SetUnlock(true, FileSystem.FileData.CurrentStage);
            #endregion

            #region 스테이지 클리어
            // 처음 하는 스테이지라면 몇 단계인지 1을 추가해준다 (인덱스는 0부터 시작하기 때문에 같은 레벨일 때 이하)
            if (FileSystem.FileData.ProgressedStage <= FileSystem.FileData.CurrentStage)
            {
                // 스테이지 총 개수는 LENGTH로 본다
                if (FileSystem.FileData.ProgressedStage < ForestStageLoader.LENGTH)
                {
                    // 스테이지 클리어 수를 증가시킨다
                    FileSystem.FileData.ProgressedStage++;

                    // 마지막 스테이지가 아니다
                    ResultControl.LastStage = false;
                }
                else
                {
                    // Reached only once ProgressedStage has reached ForestStageLoader.LENGTH, so
                    // this path never raises it above that; FirstClear is then set once. When
                    // replaying an earlier stage, ProgressedStage is above CurrentStage and
                    // neither branch runs.
                    ResultControl.LastStage = true;
                    if (!FileSystem.FileData.FirstClear)
                    {
                        Debug.Log(">> 처음으로 다깼다 상을 줘야지 : " + FileSystem.FileData.FirstClear);
                        FileSystem.FileData.FirstClear = true;
                    }
                }
            }
            #endregion

            // Story[3] names the story tied to this stage, with a negative value meaning none. A
            // story that is already unlocked becomes -1, so it is passed on only on the clear that
            // first unlocks it.
            storyIndex = StageDatabase.GetStageData(FileSystem.FileData.CurrentStage).Story[3];
            if (storyIndex >= 0)
            {
                if (FileSystem.FileData.Storys.GetUnlock(storyIndex))
                {
                    storyIndex = -1;
                }
                else
                {
                    Debug.Log("In Story : " + storyIndex);
                    FileSystem.FileData.Storys.SetUnlock(true, storyIndex);
                }
            }

            // 3초 후에 스테이지 결과가 나타난다
            StartCoroutine(CallResult(true, 3f, storyIndex));
        }
        #endregion

        #region 패배

        /// <summary>
        /// Called from Death with a delay that depends on the cause. Unlike ClearStage, the whole
        /// PlayCoin is banked with no halving, reward or stars, so 9 coins add 9. DeathCount grows
        /// by one on each call.
        /// </summary>
        public void FailStage(float delay = 0)
        {
            // 실패 횟수 증가
            FileSystem.FileData.DeathCount++;

            // 기존코인 보여주기
            ResultControl.OldCoins = FileSystem.FileData.Coin;
            ResultControl.OldStars = FileSystem.FileData.Star;

            ResultControl.PlayScore = PlayCoin;

            // 모은 코인을 더해준다
            FileSystem.FileData.Coin += PlayCoin;

            // delay 후에 스테이지 실패 판넬을 표시
            StartCoroutine(CallResult(false, delay));
        }
        #endregion

        #region 유니티 기본 함수
        /// <summary>
        /// Caches components and child effects; the resurrection light and restart effect stay
        /// inactive until CompleteResurrection switches them on. The body is kinematic from the
        /// start, so gravity doesn't move it, and movement comes from tweens.
        /// </summary>
        private void Awake()
        {
            camTransform = Camera.main.transform;

            audioListenerTransform = audioListener.transform;

            rigidbody2D = GetComponent<Rigidbody2D>();
            rigidbody2D.isKinematic = true;

            circleCollider2D = GetComponent<CircleCollider2D>();

            resurrectionParticleSystem = resurrectionLight.GetComponent<ParticleSystem>();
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

        /// <summary>
        /// Each combo level has its own caption object and Animator; the object is activated before
        /// its Pop trigger is set.
        /// </summary>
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

        /// <summary>
        /// Places the perfect burst at the current block's top-left corner and plays its sound at
        /// the FX player's volume, read on each call.
        /// </summary>
        private void PopPerfectEffect()
        {
            // 현재 블럭 위에서 팝업
            perfectTransform.position = MonoSingleton<BlockPlayer>.Instance.CurrentBlock.TopLeft;
            perfectParticleSystem.Play();
            perfectAudioSource.volume = FXPlayer.Instance.Volume;
            perfectAudioSource.Play();
        }

        /// <summary>
        /// When full is true (combos of 5 or more) the larger recovery effect plays; otherwise the
        /// small one does. Both appear at the current block's landing point.
        /// </summary>
        private void PopHealEffect(bool full)
        {
            // 현재 블럭 위에서 팝업
            if (full)
            {
                fullRecoveryTransform.position = MonoSingleton<BlockPlayer>.Instance.CurrentBlock.LandingPoint;
                fullRecoveryParticleSystem.Play();
            }
            else
            {
                // 현재 블럭 위에서 팝업
                recoveryTransform.position = MonoSingleton<BlockPlayer>.Instance.CurrentBlock.LandingPoint;
                recoveryParticleSystem.Play();
            }
        }

        /// <summary>
        /// The effect instances are created in Start, so these fields are unset before Start runs.
        /// </summary>
        private void PopJumpEffect(bool perfect)
        {
            // 현재 위치에서 팝업
            if (perfect)
            {
                // 퍼펙트 점프 효과 팝업
                perfectJumpEffectTransform.position = MonoSingleton<DuffyStageController>.Transform.position;
                perfectJumpEffectParticleSystem.Play();
            }
            else
            {
                // 점프 효과 팝업
                jumpEffectTransform.position = MonoSingleton<DuffyStageController>.Transform.position;
                jumpEffectParticleSystem.Play();
            }
        }

        /// <summary>
        /// Base coins are 2 while a perfect combo is active and 1 otherwise, each doubled by
        /// BonusCoin. A BirdGold block adds 4, doubled to 8 by BonusReward. Example: a perfect
        /// landing on BirdGold with both bonuses gives 4 + 8 = 12, added to PlayCoin and RewardCoin
        /// separately and shown as 12 particles.
        /// </summary>
        private void PopCoins()
        {
            // 1 코인, 퍼펙트 상태면 2코인 (보너스가 있으면 2배)
            int playCoin = 0;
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
            if (MonoSingleton<BlockPlayer>.Instance.CurrentBlock.Type == BlockCategory.BirdGold)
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
            coinParticleSystem.transform.position = MonoSingleton<BlockPlayer>.Instance.CurrentBlock.LandingPoint;

            // 획득 코인 수량에 맞게 팝업시킨다
            coinParticleSystem.maxParticles = playCoin + rewardCoin;
            // The particle cap and a single burst at time 0 are both sized to the coin total,
            // giving one particle per coin; the counts are cast to short.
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
            // The costume's effect prefabs are cloned, so this component works with its own
            // instances and moves them to wherever an effect is needed.
            jumpEffectTransform = jumpEffects.transform;
            jumpEffectParticleSystem = jumpEffects.GetComponent<ParticleSystem>();


            // 퍼펙트 점프 이펙트 프리팹 불러오기
            perfectJumpEffects = Instantiate(Singleton<CostumeAssetLoader>.Instance.PerfectJumpEffect);
            perfectJumpEffectTransform = perfectJumpEffects.transform;
            perfectJumpEffectParticleSystem = perfectJumpEffects.GetComponent<ParticleSystem>();

            // Zeroed once per scene load. StartStage zeroes PlayCoin again but not RewardCoin.
            RewardCoin = 0;
            PlayCoin = 0;

            #endregion

            #region 카메라 생성
            // 카메라 영역 고정
            InitializeCamera();
            #endregion

            // InitializeCamera runs before this call and reads SceneHalfWidth, which also fills
            // startCameraPosX before Update first compares against it.
            StartStage();
        }

        // 유니티 기본 업데이트
        private void FixedUpdate()
        {
            // Once the character sinks below the map's DeadLine during play, the snatch point is
            // set a little lower: y - FALLSPEED * Time.deltaTime * SnatchDelay. With a 0.02 s
            // fixed step and a SnatchDelay of 1, that is 0.196 units below. The character tweens
            // there over SnatchDelay, and Death = Hijacking then ends play, so this runs once.
            if (IsPlaying())
            {
                #region 추락사
                // 현재 블럭 높이의 일정 이하로 추락했을 때
                if (MonoSingleton<DuffyStageController>.Transform.position.y < MonoSingleton<MapStageController>.Instance.DeadLine)
                {
                    // 낚아챌 높이를 계산한다
                    float targetHeight = MonoSingleton<DuffyStageController>.Transform.position.y - FALLSPEED * Time.deltaTime * MonoSingleton<EnemyStageController>.Instance.SnatchDelay;

                    // 낚아챌 높이를 적에게 전달한다
                    MonoSingleton<EnemyStageController>.Instance.SnatchHeight = targetHeight;

                    // Stops any jump or fall tween still running, so the snatch DOMoveY is the
                    // only tween left on the transform.
                    MonoSingleton<DuffyStageController>.Transform.DOKill();
                    MonoSingleton<DuffyStageController>.Transform.DOMoveY(targetHeight, MonoSingleton<EnemyStageController>.Instance.SnatchDelay);

                    Death = DeathCategory.Hijacking;
                }
                #endregion
            }
        }

        // 유니티 기본 업데이트
        private void Update()
        {
            #region 게임이 플레이 상황일 때
            // Everything below stops once play ends, so the listener and camera stay where they
            // were at death or clear. The listener follows the character's x and z at a y of 0.
            if (!IsPlaying())
            {
                return;
            }

            // 오디오리스너 이동
            audioListenerTransform.position = new Vector3(MonoSingleton<DuffyStageController>.Transform.position.x, 0, MonoSingleton<DuffyStageController>.Transform.position.z);

            #region 카메라 컨트롤
            // 더피가 화면 가로 크기의 절반보다 왼쪽인지를 판단한다.
            if (MonoSingleton<DuffyStageController>.Transform.position.x <= startCameraPosX
            // 스테이지의 끝이 화면으로 들어오면 X축은 따라가지 않는다
            || MonoSingleton<DuffyStageController>.Transform.position.x + SceneHalfWidth >= MonoSingleton<BlockPlayer>.Instance.StageWidth)
            {
                // Camera x stays put while the character is within half a screen of the stage
                // start or of StageWidth. With a half width of 8.89 and StageWidth 50, tracking
                // stops once x reaches 41.11. The camera's y still follows the character but never
                // goes below FloorLine.
                camTransform.position = new Vector3(
                camTransform.position.x,
                MonoSingleton<DuffyStageController>.Transform.position.y,
                camTransform.position.z);

                // Duffy의 y좌표가 맵 스테이지보다 아래 있을 때
                if (MonoSingleton<DuffyStageController>.Transform.position.y < MonoSingleton<MapStageController>.Instance.FloorLine)
                {
                    camTransform.position = new Vector3(
                    camTransform.position.x,
                    MonoSingleton<MapStageController>.Instance.FloorLine,
                    camTransform.position.z);
                }
                else
                {
                    camTransform.position = new Vector3(
                    camTransform.position.x,
                    MonoSingleton<DuffyStageController>.Transform.position.y,
                    camTransform.position.z);
                }
            }
            else
            {
                // Between those limits the camera centres on the character in x as well, with the
                // same FloorLine floor for y.
                camTransform.position = new Vector3(
                MonoSingleton<DuffyStageController>.Transform.position.x,
                MonoSingleton<DuffyStageController>.Transform.position.y,
                camTransform.position.z);

                // Duffy의 y좌표가 맵 스테이지보다 아래 있을 때
                if (MonoSingleton<DuffyStageController>.Transform.position.y < MonoSingleton<MapStageController>.Instance.FloorLine)
                {
                    camTransform.position = new Vector3(
                    MonoSingleton<DuffyStageController>.Transform.position.x,
                    MonoSingleton<MapStageController>.Instance.FloorLine,
                    camTransform.position.z);
                }
                else
                {
                    camTransform.position = new Vector3(
                    MonoSingleton<DuffyStageController>.Transform.position.x,
                    MonoSingleton<DuffyStageController>.Transform.position.y,
                    camTransform.position.z);
                }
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

            // The left edge of the view lands at x = -PreviousBlock.HalfWidth. With a half width
            // of 8.89 and a block half width of 1, the camera sits at 7.89.
            camTransform.position = new Vector3(
                SceneHalfWidth - MonoSingleton<BlockPlayer>.Instance.PreviousBlock.HalfWidth,
                MonoSingleton<DuffyStageController>.Transform.position.y,
                camTransform.position.z);
        }
        #endregion

        #region 행위
        // 점프
        private void Jump(Vector3 targetPosition, Action complete = null)
        {
            //점프에 타겟지점을 설정한다
            MonoSingleton<DuffyStageController>.Transform.DOJump(targetPosition, JUMPPOWER, 1, 0.5f)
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
                        // complete runs after the Idle pose is set, so in Move's chains the next
                        // tween or Land starts from Idle. The jump is one 0.5 s arc JUMPPOWER
                        // units high; its OnStart sets State = Jump, which cancels pending
                        // coroutines and ends Appear.
                        complete.Invoke();
                    }
                });
        }

        // 높이 변경
        private void Climb(float targetHeight, Action complete = null)
        {
            // targetHeight 지점의 높이에 CLIMBSPEED만큼의 속도로 올라간다
            float duration = (targetHeight - MonoSingleton<DuffyStageController>.Transform.position.y) / CLIMBSPEED;
            // Duration is measured from the character's current y, not from a block height.
            // OnStart sets State = Climb, and confusionPlayer shakes the character until the tween
            // completes.
            MonoSingleton<DuffyStageController>.Transform.DOMoveY(targetHeight, duration)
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
            float duration = (MonoSingleton<DuffyStageController>.Transform.position.y - targetHeight) / FALLSPEED;
            // The drop takes (y - targetHeight) / 9.8 seconds with an accelerating ease, so
            // falling 4.9 units takes 0.5 s. OnStart sets State = Fall.
            MonoSingleton<DuffyStageController>.Transform.DOMoveY(targetHeight, duration)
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

        #region 스테이지 클리어
        // 현재 체력 상태에 따라 등급을 책정함
        // rank는 0 ~ 3
        private int GetRank()
        {
            // Stars come from the life left against the stage's HP thresholds, highest first. With
            // HP values 20, 50 and 80 at indices 0 to 2, life of 80 or more gives 3, 50 to 79
            // gives 2, 20 to 49 gives 1, and under 20 gives 0.
            int result;
            int[] hp = StageDatabase.GetStageData(FileSystem.FileData.CurrentStage).HP;

            // 3개
            if (life >= hp[2])
            {
                result = 3;
            }
            // 2개
            else if (life >= hp[1] && life < hp[2])
            {
                result = 2;
            }
            // 1개
            else if (life >= hp[0] && life < hp[1])
            {
                result = 1;
            }
            // 0개
            else
            {
                result = 0;
            }
            return result;
        }
        #endregion

        #region 부활
        /// <summary>
        /// Restores a quarter of MaxLife, rounded by Convert.ToInt32 with ties to even, so MaxLife
        /// 10 gives 2.5, stored as 2. It then enters Resurrect and asks BlockPlayer by SendMessage
        /// to run DestoryFakeBlock. SendMessage finds the method by name, so the name must match
        /// exactly.
        /// </summary>
        private void Resurrect()
        {
            // 체력 1/4로 부활시킨다
            CurrentLife = Convert.ToInt32(MaxLife / 4f);

            // 부활 상태로 돌입
            State = DuffyState.Resurrect;

            // 가짜 블럭 제거
            FindObjectOfType<BlockPlayer>().SendMessage("DestoryFakeBlock");
        }
        /// <summary>
        /// FakeCount goes up before the panel is shown, which is what sends a second fake-block
        /// death to FailStage.
        /// </summary>
        private void QueryResurrect(float delay)
        {
            FakeCount++;
            StartCoroutine(CallResurrectPanel(delay));
        }
        #endregion
        #endregion

        #region 코루틴
        #region 부활
        /// <summary>
        /// The panel is raised by name through SendMessage on the first PlayStagePanelControl
        /// found.
        /// </summary>
        private IEnumerator CallResurrectPanel(float delay)
        {
            yield return new WaitForSeconds(delay);

            // 부활 판넬 팝업
            FindObjectOfType<PlayStagePanelControl>().SendMessage("PopUpResurrectPanel");
        }
        /// <summary>
        /// The glow plays for delay seconds, followed by the restart burst and sound. State = Idle
        /// then stops coroutines and starts the Sleep timer, and BlockPlayer is asked by name to
        /// run RestoreBlock.
        /// </summary>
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
            FindObjectOfType<BlockPlayer>().SendMessage("RestoreBlock");

        }
        #endregion

        #region 사망 연출
        // 사망 시 추락 처리
        private IEnumerator DiebyFalling()
        {
            // 낙사 연출 모션
            skeletonAnimation.state.SetAnimation(0, "Fall", false);

            // A kinematic body with a trigger collider no longer collides physically, so the
            // falling character passes through blocks on the way down.
            rigidbody2D.isKinematic = true;

            circleCollider2D.isTrigger = true;
            // 아래쪽 화면 바깥으로 떨어짐
            yield return new WaitForSeconds(.5f);
            // The target is the absolute world y of minus twice the orthographic size, reached in
            // 1 s with an accelerating ease after the 0.5 s pose.
            MonoSingleton<DuffyStageController>.Transform.DOMoveY(-Camera.main.orthographicSize * 2, 1).SetEase(Ease.InCubic);
        }

        // 사망 시 SP 소진 처리
        private IEnumerator DieByExhausting()
        {
            // Unlike DiebyFalling, running tweens are killed first, so the Die pose plays in place
            // before the drop.
            MonoSingleton<DuffyStageController>.Transform.DOKill();

            // 사망 연출 모션
            skeletonAnimation.state.SetAnimation(0, "Die", false);

            rigidbody2D.isKinematic = true;

            circleCollider2D.isTrigger = true;

            // 화면 바깥으로 떨어져 사라짐
            yield return new WaitForSeconds(.5f);
            MonoSingleton<DuffyStageController>.Transform.DOMoveY(-Camera.main.orthographicSize * 2, 1).SetEase(Ease.InCubic);
        }
        #endregion

        #region 게임 종료
        // 결과 화면을 스토리가 존재하면 스토리 후 아니면 결과
        private IEnumerator CallResult(bool success, float delay, int storyID = -1)
        {
            // Waits the death or clear delay, closes the curtain and waits its RollSpeed before
            // choosing what to show. After a clear, a story plays when storyID is above 0;
            // otherwise tutorial panels show while ProgressedStage is at most MaxTutorialStage,
            // and the normal success or fail panel shows after that. On a clear, ClearStage has
            // already raised ProgressedStage by the time this test runs.
            yield return new WaitForSeconds(delay);
            // 커튼 내림
            Singleton<CurtainControl>.Instance.Close();
            yield return new WaitForSeconds(Singleton<CurtainControl>.Instance.RollSpeed);

            // 성공일 경우
            if (success)
            {
                // 스토리가 있을 경우
                if (storyID > 0)
                {
                    StoryControl.CallStory(StoryControl.StoryCallType.PostPlayCall, storyID);
                }
                // 튜토리얼 일 경우
                else if (FileSystem.FileData.ProgressedStage <= PlayControl.MaxTutorialStage)
                {
                    ResultControl.CallPanel(ResultControl.PanelCategory.TutorialSuccess);
                }
                // 그 외
                else
                {
                    ResultControl.CallPanel(ResultControl.PanelCategory.Success);
                }
            }
            // 실패이고 튜토리얼 일 경우
            else if (FileSystem.FileData.ProgressedStage <= PlayControl.MaxTutorialStage)
            {
                ResultControl.CallPanel(ResultControl.PanelCategory.TutorialFail);
            }
            // 그 외
            else
            {
                ResultControl.CallPanel(ResultControl.PanelCategory.Fail);
            }
        }
        #endregion

        #region 연출
        // 졸린 연출과 실제 대기 시간
        private IEnumerator Sleep()
        {
            // Any State assignment within SLEEPDELAY seconds cancels this, so only an undisturbed
            // Idle reaches the Sleep pose.
            yield return new WaitForSeconds(SLEEPDELAY);
            skeletonAnimation.state.SetAnimation(0, "Sleep", true);
        }

        // 더피가 기뻐함
        private IEnumerator Cheer(float delay)
        {
            yield return new WaitForSeconds(delay);
            skeletonAnimation.state.SetAnimation(0, "Cheer", true);
        }
        #endregion

        #region 준비
        private IEnumerator GetReadyGame(float delay)
        {
            yield return new WaitForSeconds(delay);

            // GameReady gates Land's coin and block calls and stays true until StartStage resets
            // it.
            GameReady = true;

            // 게임 화면을 표시
            playTouchScreen.SetActive(true);

            // 블럭을 보충함
            MonoSingleton<BlockPlayer>.Instance.OnCallBlock();

            if (PlayControl.TutorialMode)
            {
                // 인터페이스 조종법을 알려줌
                Singleton<TutorialPanelControl>.Instance.ShowMessage(TutorialPanelControl.MessageCategory.TapToScreen);
            }
        }
        #endregion
        #endregion
    }
}
