using UnityEngine;

namespace SoldeTro
{
	/// <summary>
	/// 어플리케이션 싱글톤 구현
	/// </summary>
	public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T instance = null;
		private static object lockObject = new object();

		public static T Instance
		{
			get
			{
				lock(lockObject)
				{
					//if the instance has not been set, attempt to locate it
					if (instance == null)
					{
						// The scene is searched only on first access or after a destroy. When no
						// instance exists this returns null and logs nothing.
						instance = (T)FindObjectOfType(typeof(T));

						if(FindObjectsOfType(typeof(T)).Length > 1)
						{
							return instance;
						}
					}

					return instance;
				}
			}
		}

		private void OnDestroy()
		{
			// Lets the next access find a replacement instead of returning a destroyed object.
			instance = null;	
		}
	}
}
