using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
namespace SoldeTro
{
    /// <summary>
    /// 게임의 씬 과 씬 데이터 관리
    /// </summary>
    public abstract class SceneControl<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T instance;                          // 인스턴스
		private static object lockObject = new object();
		/// <summary>
		/// SoldeTro의 씬 애니메이션 프리팹을 인스펙터로 연결하여 사용
		/// @remark
		/// 인스펙터에서 씬 변환시 애니메이션을 추가할 수 있습니다.
		/// 애니메이션 프리팹은 한번만 생성됩니다.
		/// </summary>
		[SerializeField]
		private GameObject pumpfamework;	// SoldeTro 씬 애니메이션 프리팹
		private static SceneCategory previousScene;			// 이전 씬
		/// <summary>
		/// 씬 인스턴스
		/// </summary>
		public static T Instance
		{
			get
			{
				lock (lockObject)
				{
					// The lookup runs only while the cached reference is null, and each closed
					// type T has its own cache.
					if (instance == null)
					{
						
						instance = (T)FindObjectOfType(typeof(T));

						if (FindObjectsOfType(typeof(T)).Length > 1)
						{
							return instance;
						}

						if (instance == null)
						{
							// print crash code
							Debug.Log(">> SoldeTro Singleton.cs Error : Add Singleton Prefab");
						}
					}
					return instance;
				}
			}
		}
		/// <summary>
		/// 이전 씬 관련 설정
		/// </summary>
		public static SceneCategory PreviousScene
		{
			get
			{
				return previousScene;
			}
			set
			{
				previousScene = value;
			}
		}
		protected virtual void Awake()
		{
			// 프레임워크에서 이동 애니메이션 불러옴
			if (pumpfamework != null && GameObject.Find("@SoldeTro") == null)
			{
				GameObject go = Instantiate(pumpfamework.gameObject);
				go.name = "@SoldeTro";
			}
			// 키보드 포커스 해결
			if (Input.GetJoystickNames().Length > 0)
			{
				// Runs only when a joystick is connected. The scene must contain an object named
				// "EventSystem" with a StandaloneInputModule, or this line throws.
				GameObject.Find("EventSystem").GetComponent<StandaloneInputModule>().forceModuleActive = true;
			}
		}

		private void OnDestroy()
		{
			// Clearing the static reference makes the next Instance call search the new scene
			// instead of returning a destroyed object.
			instance = null;
		}
	}
}
