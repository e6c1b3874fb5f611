/*
 * Abstract base for the game's platform blocks: it works out its size from its first sprite, keeps
 * a Ready, Active or Fixed state and moves itself up and down by a chosen pattern. StartBlock sets
 * vertical borders one camera half-height above and below a centre y, places the block just
 * outside the border it enters from, marks it Active and fires the start callback. UpdateBehavior
 * moves it only while it is Active, and StopBlock fixes it and fires the stop callback. Subclasses
 * hook in through the OnStart, OnExit and OnStop callbacks and by overriding Land, Goal,
 * LandingPoint, SetupBlockData and InitializeBlockPosition.
 */
using UnityEngine;
using System;

namespace RunawayDuffy
{
    public abstract class Block : MonoBehaviour
    {
        /// <summary>
        /// SetupBlockData sets Ready, StartBlock sets Active and StopBlock sets Fixed;
        /// UpdateBehavior moves the block only in Active.
        /// </summary>
        public enum BlockState
        {
            Ready,
            Active,
            Fixed,
        }

        /// <summary>
        /// Stop is matched by no branch in UpdateBehavior or InitializeBlockPosition, so a Stop
        /// block is neither moved nor repositioned.
        /// </summary>
        public enum BehaviorCategory
        {
            Stop = -1,
            Up,
            Down,
            UpDown,
            DownUp
        }

        public enum BlockSpriteCategory
        {
            Forest,
            Gold,
            Silver,
            Retro
        }

        /// <summary>
        /// Cached in Awake; every position property and method reads it, so using them before Awake
        /// runs hits a null reference.
        /// </summary>
        private Transform myTransform;

        [SerializeField]
        private Sprite[] sprites;

        [SerializeField]
        private BehaviorCategory behavior;

        [SerializeField]
        private BlockState state;

        [SerializeField]
        private float speed;

        // attributes when set
        private System.Action startAction, exitAction, stopAction;

        // block position settings
        private float borderTop = 999f;
        /// <summary>
        /// Until SetBorder runs, the borders sit at plus and minus 999, so an Up block would not
        /// wrap until its centre passed 999 + HalfHeight.
        /// </summary>
        private float borderBottom = -999f;
        /// <summary>
        /// Plus one means moving up and minus one means moving down; only the UpDown and DownUp
        /// patterns read it, and InitializeBlockPosition resets it.
        /// </summary>
        private int direction = 1;

        protected Block()
        {
            
        }

        // Properties
        public BehaviorCategory Behavior
        {
            get
            {
                return behavior;
            }

            set
            {
                behavior = value;
            }
        }

        public BlockState State
        {
            get
            {
                return state;
            }

            set
            {
                state = value;
            }
        }

        public float Speed
        {
            get
            {
                return speed;
            }

            set
            {
                speed = value;
            }
        }

        /// <summary>
        /// The three callback setters replace any earlier value rather than adding to it;
        /// StartBlock, a border wrap in UpdateBehavior and StopBlock invoke them.
        /// </summary>
        public Action OnStart
        {
            set
            {
                startAction = value;
            }
        }

        public Action OnExit
        {
            set
            {
                exitAction = value;
            }
        }

        public Action OnStop
        {
            set
            {
                stopAction = value;
            }
        }

        public BlockCategory Type
        {
            get;
            set;
        }

        public float HalfWidth
        {
            get;
            set;
        }

        public float HalfHeight
        {
            get;
            set;
        }

        public float Width
        {
            get;
            set;
        }

        public float Height
        {
            get;
            set;
        }

        /// <summary>
        /// Extra per-stage value from SetStageData; DecayBlock and SpinBlock read it in Start as a
        /// delay that is used only when it is longer than their own default.
        /// </summary>
        public float Param
        {
            get;
            set;
        }

        /// <summary>
        /// Centre of the top edge in world space, with z always forced to 0.
        /// </summary>
        public Vector3 Top
        {
            get
            {
                return new Vector3(myTransform.position.x, myTransform.position.y + HalfHeight, 0);
            }
        }

        public Vector3 Bottom
        {
            get
            {
                return new Vector3(myTransform.position.x, myTransform.position.y - HalfHeight, 0);
            }
        }

        public Vector3 TopLeft
        {
            get
            {
                return new Vector3(myTransform.position.x - HalfWidth, myTransform.position.y + HalfHeight, 0);
            }
        }

        public Vector3 TopRight
        {
            get
            {
                return new Vector3(myTransform.position.x + HalfWidth, myTransform.position.y + HalfHeight, 0);
            }
        }

        public float TopHeight
        {
            get
            {
                return myTransform.position.y + HalfHeight;
            }
        }

        /// <summary>
        /// The Out variants give the centre y at which the block lies wholly beyond a border, and
        /// the In variants the centre y at which it just fits inside; with borderTop 10 and
        /// HalfHeight 0.5, Out is 10.5 and In is 9.5.
        /// </summary>
        public float BorderTopOut
        {
            get
            {
                return borderTop + HalfHeight;
            }
        }

        public float BorderTop
        {
            get
            {
                return borderTop;
            }
        }

        public float BorderTopIn
        {
            get
            {
                return borderTop - HalfHeight;
            }
        }

        public float BorderBottomOut
        {
            get
            {
                return borderBottom - HalfHeight;
            }
        }

        public float BorderBottom
        {
            get
            {
                return borderBottom;
            }
        }

        public float BorderBottomIn
        {
            get
            {
                return borderBottom + HalfHeight;
            }
        }

        /// <summary>
        /// The default is the top centre for both targets; EndBlock moves them apart.
        /// </summary>
        public virtual Vector3 Goal
        {
            get
            {
                return Top;
            }
        }

        public virtual Vector3 LandingPoint
        {
            get
            {
                return Top;
            }
        }

        public Transform Transform
        {
            get
            {
                return myTransform;
            }
        }

        protected Sprite[] Sprites
        {
            get
            {
                return sprites;
            }
        }

        /// <summary>
        /// Sets the centre so the top edge lands at posY; for posY 3 and HalfHeight 0.5 the centre
        /// goes to 2.5.
        /// </summary>
        public void SetTopPositonY(float posY)
        {
            Transform.position = new Vector3(myTransform.position.x, posY - HalfHeight, 0);
        }

        /// <summary>
        /// Moves Speed units per second, scaled by frame time, so it must be called every frame
        /// from outside. Up and Down travel through the view and wrap to the far side; UpDown and
        /// DownUp share identical bounce code and differ only in the start side and direction that
        /// InitializeBlockPosition gives them.
        /// </summary>
        public virtual void UpdateBehavior()
        {
            if (State == BlockState.Active) 
            {
                if (Behavior == BehaviorCategory.Up) 
                {
                    // locate up
                    myTransform.Translate(Vector3.up * Time.deltaTime * Speed);
                    // Once the block has fully left through the top, it reappears fully below the
                    // bottom border and signals an exit; with borders 9 and -1 and HalfHeight 0.5,
                    // it wraps at y 9.5 to y -1.5.
                    if (myTransform.position.y >= BorderTopOut) 
                    {
                        myTransform.position = new Vector3(myTransform.position.x, borderBottom - HalfHeight, 0);
                        if (exitAction != null) 
                        {
                            exitAction.Invoke();
                        }
                    }
                } 
                if (Behavior == BehaviorCategory.Down) 
                {
                    // locate down
                    myTransform.Translate(Vector3.down * Time.deltaTime * Speed);
                    // Mirror of the Up wrap: fully below the bottom border, the block jumps to
                    // fully above the top border.
                    if (myTransform.position.y < BorderBottomOut) 
                    {
                        myTransform.position = new Vector3(myTransform.position.x, borderTop + HalfHeight, 0);
                        if (exitAction != null) 
                        {
                            exitAction.Invoke();
                        }
                    }
                }

                if (Behavior == BehaviorCategory.UpDown) 
                {
                    if (direction == 1) 
                    {
                        // only up
                        myTransform.Translate(Vector3.up * Time.deltaTime * Speed);
                        // Turns back when the top edge touches the top border, so the whole block
                        // stays in view while bouncing.
                        if (myTransform.position.y >= BorderTopIn) 
                        {
                            direction = -1;
                        }
                    } 
                    else 
                    {
                        // only down
                        myTransform.Translate(Vector3.down * Time.deltaTime * Speed);
                        // Turns back when the bottom edge reaches the bottom border.
                        if (myTransform.position.y < BorderBottomIn) 
                        {
                            direction = 1;
                        }
                    }
                }

                if (Behavior == BehaviorCategory.DownUp) 
                {
                    if (direction == 1) 
                    {
                        // only up
                        myTransform.Translate(Vector3.up * Time.deltaTime * Speed);
                        if (myTransform.position.y >= BorderTopIn) 
                        {
                            direction = -1;
                        }
                    } 
                    else 
                    {
                        // only down
                        myTransform.Translate(Vector3.down * Time.deltaTime * Speed);
                        if (myTransform.position.y < BorderBottomIn) 
                        {
                            direction = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the values, with no positioning or start. Subclasses can still overwrite
        /// Type in Start or SetupBlockData.
        /// </summary>
        public void SetStageData(BlockCategory type, BehaviorCategory behavior, float speed, float param = 0)
        {
            Type = type;
            Behavior = behavior;
            Speed = speed;
            Param = param;
        }

        /// <summary> Set a new boundary of next block appear and disappear </summary>
        public virtual void SetBorder(float centerPositionY)
        {
            // The borders span one orthographic half-height each way from the centre; with centre
            // 4 and size 5 they are 9 and -1. Camera.main must exist.
            borderTop = centerPositionY + Camera.main.orthographicSize;
            borderBottom = centerPositionY - Camera.main.orthographicSize;

            // when set a new border must initialize block posotion to prevent it bug
            InitializeBlockPosition();
        }

        /// <summary>Start blcok from starPosX if we want to start by manual</summary>
        public void StartBlock(float playerPosY, float startPosX = -1)
        {
            // A startPosX of zero or more only moves x and leaves the object's active flag alone;
            // the default of -1 keeps x and activates the object.
            if (0 <= startPosX)
            {
                // if want to start at custom position
                myTransform.position = new Vector3(startPosX, myTransform.position.y, 0);
            }
            else
            {
                // start at auto position
                gameObject.SetActive(true);
            }

            // SetBorder also places y through InitializeBlockPosition, so this must come before
            // the block turns Active.
            SetBorder(playerPosY);
            State = BlockState.Active;

            if (startAction != null)
            {
                startAction.Invoke();
            }
        }

        public void StopBlock()
        {
            State = BlockState.Fixed;

            if (stopAction != null)
            {
                stopAction.Invoke();
            }
        }

        /// <summary>
        /// Aligns top edges. A Start or Static block stays where it is and moves the other block,
        /// while any other type moves itself to the other block's top.
        /// </summary>
        public void MatchOtherBlock(Block otherBlock)
        {
            if (Type == BlockCategory.Start || Type == BlockCategory.Static)
            {
                otherBlock.transform.position = new Vector3(otherBlock.transform.position.x, Top.y - otherBlock.HalfHeight, 0);
            }
            else
            {
                myTransform.position = new Vector3(myTransform.position.x, otherBlock.Top.y - HalfHeight, 0);
            }
        }

        public virtual void Land()
        {
            Debug.Log(">> " + "Duffy is landed on block " + name);
        }

        /// <summary>
        /// The transform must be cached before SetupBlockData, whose overrides may use position;
        /// subclasses set their renderer before calling this method because it calls their
        /// SetupBlockData.
        /// </summary>
        protected virtual void Awake()
        {
            myTransform = transform;
            SetupBlockData();
        }

        /// <summary>
        /// Size in world units is the sprite's pixel rect divided by pixels per unit; a 256 by 64
        /// sprite at 100 ppu gives 2.56 by 0.64, with halves 1.28 and 0.32. At least one sprite
        /// must be assigned.
        /// </summary>
        protected virtual void SetupBlockData()
        {
            Width = Sprites[0].rect.size.x / Sprites[0].pixelsPerUnit;
            Height = Sprites[0].rect.size.y / Sprites[0].pixelsPerUnit;
            HalfWidth = Width / 2;
            HalfHeight = Height / 2;

            State = BlockState.Ready;
        }

        /// <summary>
        /// Puts the block just outside the border it will enter through and points direction into
        /// the view; Stop blocks keep their position.
        /// </summary>
        protected virtual void InitializeBlockPosition()
        {
            if (Behavior == BehaviorCategory.Up || Behavior == BehaviorCategory.UpDown)
            {
                // locate it just below the border
                myTransform.position = new Vector3(myTransform.position.x, borderBottom - HalfHeight, 0);
                direction = 1;
            }

            if (Behavior == BehaviorCategory.Down || Behavior == BehaviorCategory.DownUp)
            {
                // locate it just above the border
                myTransform.position = new Vector3(myTransform.position.x, borderTop + HalfHeight, 0);
                direction = -1;
            }
        }
    }
}
