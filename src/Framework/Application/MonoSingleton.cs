using UnityEngine;

namespace SoldeTro
{
	/// <summary>
	/// 씬 단위 싱글톤 (Singleton 에 트랜스폼 접근 추가)
	/// </summary>
	public class MonoSingleton<T> : Singleton<T> where T : MonoBehaviour
	{
		/// <summary>
		/// 싱글톤 인스턴스의 트랜스폼
		/// </summary>
		public static Transform Transform
		{
			get { return Instance.transform; }
		}
	}
}
