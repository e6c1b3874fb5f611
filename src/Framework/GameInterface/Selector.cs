/*
 * Lays out child buttons as a horizontal carousel and steps the selection left or right. Drags and
 * AddInput push directions onto a queue. Update takes one direction per frame, only while
 * scrollStop is true, and hands it to Move. Move clears scrollStop, changes currentItem and starts
 * DOTween tweens; when the centered button's tween completes, scrollStop is set again and the end
 * callback fires. Start gathers the buttons and places them without animation, so SelectedItem and
 * OnStartSelector must be set before Start runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
namespace SoldeTro
{
    /// <summary>
    /// 선택 UI
    /// </summary>
    public abstract class Selector : MonoBehaviour, IDragHandler
    {
        /// <summary>
        /// Invoked once at the end of Start, after the initial layout.
        /// </summary>
        private Action startSelector = null;        // 설정하면 셀렉터 시작 함수 호출(콜백)
        private Action startScroll = null;          // 스크롤 시작시 콜백
        private Action endScroll = null;            // 스크롤 끝났을시 콜백
        private RectTransform selectorRectTransform = null;                     // 사이즈 트랜스폼
        /// <summary>
        /// Set in Start from the button count; while it is still 0, every AddInput call returns
        /// early because both boundary tests hold.
        /// </summary>
        private int maxItem;                                                    // 최대 아이템 수
        [SerializeField]
        private int currentItem = 0;                                            // 현재 선택된 아이템 인덱스      
        /// <summary>
        /// A drag event's horizontal delta must exceed this in magnitude before a step is queued.
        /// </summary>
        [SerializeField]
        private float scrollSensitivity = 1.0f;                                 // 스크롤 감도
        [SerializeField]
        private float itemSize = 400f;                                          // 선택 중심 버튼 주변의 스프라이트의 크기
        [SerializeField]
        private float selectionItemSize = 600f;                                 // 중심 선택된 스프라이트의 크기
        [SerializeField]
        private float minScale = 0.3f;                                          // 중심 선택된 선택 버튼 이벤트에 따라 전체 크기가 조정됨 / 이것은 중심에서 먼 곳의 최소 크기를 설정합니다.
        [SerializeField]
        private float maxScale = 1f;                                            // 중심 선택된 선택 버튼 이벤트에 따라 전체 크기가 조정됨 / 이것은 중심에 가장 큰 크기를 설정합니다.
        /// <summary>
        /// Added only to side items; the centered item sits at center itself.
        /// </summary>
        [SerializeField]
        private float verticalAlignHeight = 0f;                                 // 수직 정렬을 위해 같은 높이를 가짐 / 시력 정렬 Y 축 높이 조정
        [SerializeField]
        private Ease easeType = Ease.Linear;                                    // DoTween 효과
        [SerializeField]
        private Vector2 center = Vector2.zero;                                  // 선택 아이템의 중심 위치                                  
        private List<Button> selectionItemList = new List<Button>();           // 선택 아이템 리스트
        /// <summary>
        /// Holds pending step directions, true for the next index and false for the previous.
        /// </summary>
        private Queue<bool> inputQueue = new Queue<bool>();                     // 입력 큐
        /// <summary>
        /// True when no step is animating; Move clears it and the centered tween's completion sets
        /// it again.
        /// </summary>
        private bool scrollStop = true;                                         // 스크롤의 정지 상태

        /// <summary>
        /// 선택 아이템
        /// </summary>
        public List<Button> SelectionItemList
        {
            get
            {
                return selectionItemList;
            }
        }
        /// <summary>
        /// 셀렉터가 시작될때 호출
        /// </summary>
        public Action OnStartSelector
        {
            set
            {
                startSelector = value;
            }
        }
        /// <summary>
        /// 셀렉터가 스크롤 시작될때 호출
        /// </summary>
        public Action OnStartScroll
        {
            set
            {
                startScroll = value;
            }
        }
        /// <summary>
        /// 셀렉터가 스크롤 끝날때 호출
        /// </summary>
        public Action OnEndScroll
        {
            set
            {
                endScroll = value;
            }
        }
        /// <summary>
        /// 셀렉터 트랜스폼
        /// </summary>
        public RectTransform RectTransform
        {
            get
            {
                if(selectorRectTransform == null)
                {
                    selectorRectTransform = GetComponent<RectTransform>();
                }
                return selectorRectTransform;
            }
        }
        /// <summary>
        /// 현재 선택된 인덱스
        /// </summary>
        public int CurrentItem
        {
            get
            {
                return currentItem;
            }
            set
            {
                currentItem = value;
            }
        }
        /// <summary>
        /// 선택된 아이템 인덱스
        /// </summary>
        public int SelectedItem { get; set; }
        // Dragging
        public void OnDrag(PointerEventData eventData)
        {
            // Drags are ignored while a step is animating.
            if (scrollStop)
            {
                // Dragging right (positive x) moves toward the previous item, dragging left toward
                // the next.
                if (eventData.delta.x > scrollSensitivity)
                {
                    AddInput(false);
                }
                else if (eventData.delta.x < -scrollSensitivity)
                {
                    AddInput(true);
                }
            }
        }

        /// <summary>
        /// 키 입력
        /// </summary>
        public void AddInput(bool direction)
        {
            // Drops input that would step past either end, e.g. moving back at index 0 or forward
            // at maxItem - 1.
            if ((currentItem <= 0 && !direction)
                || ((currentItem >= maxItem - 1) && direction))
            {
                return;
            }

            if (inputQueue.Count > 0)
            {
                // A repeat of the queued direction is appended, while a reversal discards pending
                // steps so only the newest direction remains.
                if (direction == inputQueue.Peek())
                {
                    inputQueue.Enqueue(direction);
                }
                else
                {
                    inputQueue.Clear();
                    inputQueue.Enqueue(direction);
                }
                // Marks scrolling as stopped, which lets Update run the next queued step on the
                // following frame even if a tween is still playing.
                scrollStop = true;
            }
            else
            {
                inputQueue.Enqueue(direction);
            }
        }
        protected virtual void Awake()
        {
            inputQueue.Clear(); // 입력 큐 비우기
        }
        protected virtual void Start()
        {
            // Buttons are gathered in hierarchy order, which becomes the item index order.
            GetComponentsInChildren<Button>(selectionItemList); // 자식 오브젝트 버튼 전부 리스트에 등록
            maxItem = selectionItemList.Count;                  // 최대 버튼(아이템) 수
            // SelectedItem is only read here; with 5 buttons, a value of 7 or -1 falls back to
            // index 0.
            if(SelectedItem >= 0 && SelectedItem < maxItem)     // 현재 선탣된 어댑터 아이템이 범위 내에 있을시
            {
                currentItem = SelectedItem;                     // 어댑터 불러온 선택된 값으로 적용
            }
            else
            {
                currentItem = 0;                                // 범위를 벗어났다면 기본 값 설정
            }
            // Places items instantly, without tweens, before the start callback runs.
            UpdateSelectionItem();                              // 선택 상태 갱신
            if (startSelector != null)
            {
                startSelector.Invoke();
            }
        }

        private void Update()
        {
            // At most one queued step is applied per frame.
            if (inputQueue.Count > 0 && scrollStop == true)
            {
                Move(inputQueue.Dequeue());
            }
        }
        // 상태 갱신(강제)
        private void UpdateSelectionItem()
        {
            // Side items are offset vertically by verticalAlignHeight, while the centered item
            // uses center alone.
            Vector2 alignedCenter = center + Vector2.up * verticalAlignHeight;
            for (int i = 0; i < selectionItemList.Count; i++)
            {
                if (i < currentItem)
                {
                    // The left offset grows by half of itemSize for each item away from the
                    // center, plus half of selectionItemSize; with sizes 400 and 600 and
                    // currentItem 2, item 1 sits 300 and item 0 sits 500 left of alignedCenter.
                    selectionItemList[i].GetComponent<RectTransform>().anchoredPosition = (((currentItem - i - 1) * itemSize / 2f) + selectionItemSize / 2f) * Vector2.left + alignedCenter;
                    selectionItemList[i].GetComponent<RectTransform>().localScale = Vector3.one * minScale;
                }
                else if (i == currentItem)
                {
                    selectionItemList[i].GetComponent<RectTransform>().anchoredPosition = Vector2.zero + center;
                    selectionItemList[i].GetComponent<RectTransform>().localScale = Vector3.one * maxScale;
                }
                else if (i > currentItem)
                {
                    // Mirror of the left side: with the same sizes, item 3 sits 300 and item 4
                    // sits 500 right of alignedCenter.
                    selectionItemList[i].GetComponent<RectTransform>().anchoredPosition = (((i - currentItem - 1) * itemSize / 2f) + selectionItemSize / 2f) * Vector2.right + alignedCenter;
                    selectionItemList[i].GetComponent<RectTransform>().localScale = Vector3.one * minScale;
                }
            }
        }
        // 이동 갱신
        private void Move(bool direction, float scrollSpeed = 0.1f)
        {
            // Cleared before the bounds check so that an out-of-range step can restore it and
            // return without animating.
            scrollStop = false;
            if (direction == true)
            {
                currentItem++;
                // Clamped to the last index; no tweens start, so the stop flag is reset here
                // directly.
                if (currentItem > maxItem - 1)
                {
                    currentItem = maxItem - 1;
                    scrollStop = true;
                    return;
                }
            }
            else
            {
                currentItem--;
                if (currentItem < 0)
                {
                    currentItem = 0;
                    scrollStop = true;
                    return;
                }
            }

            // Targets use the same formulas as UpdateSelectionItem, tweened over scrollSpeed
            // seconds (0.1 by default) with easeType.
            Vector2 alignedCenter = center + Vector2.up * verticalAlignHeight;
            for (int i = 0; i < selectionItemList.Count; i++)
            {
                if (i < currentItem)
                {
                    selectionItemList[i].GetComponent<RectTransform>().DOAnchorPos((((currentItem - i - 1) * itemSize / 2f) + selectionItemSize / 2f) * Vector2.left + alignedCenter, scrollSpeed).SetEase(easeType);
                    selectionItemList[i].GetComponent<RectTransform>().DOScale(Vector3.one * minScale, scrollSpeed).SetEase(easeType);
                }
                else if (i == currentItem)
                {
                    // Only the centered item's position tween carries callbacks: its start fires
                    // the scroll-start callback, and its completion re-enables input and fires the
                    // scroll-end callback.
                    selectionItemList[i].GetComponent<RectTransform>().DOAnchorPos(Vector2.zero + center, scrollSpeed).SetEase(easeType).OnStart(() => { if (startScroll != null) startScroll(); })
                        .OnComplete(() =>
                        {
                            scrollStop = true;
                            if (endScroll != null)
                            {
                                endScroll();
                            }
                        });
                    selectionItemList[i].GetComponent<RectTransform>().DOScale(Vector3.one * maxScale, scrollSpeed).SetEase(easeType);
                }
                else if (i > currentItem)
                {
                    selectionItemList[i].GetComponent<RectTransform>().DOAnchorPos((((i - currentItem - 1) * itemSize / 2f) + selectionItemSize / 2f) * Vector2.right + alignedCenter, scrollSpeed).SetEase(easeType);
                    selectionItemList[i].GetComponent<RectTransform>().DOScale(Vector3.one * minScale, scrollSpeed).SetEase(easeType);
                }
            }
        }
    }
}
