using System;
using System.Collections;
using UnityEngine;

namespace SoldeTro
{
	/// <summary>
	/// 로고 재생 후 완료 콜백 호출
	/// </summary>
	public abstract class LogoPlayer : MonoBehaviour
	{
		#region Variables
		[SerializeField]
		private float duration = 2.0f;		// 로고 재생 시간(초)
		private Action complete = null;		// 로고 재생 완료시 콜백
		#endregion

		#region Properties
		/// <summary>
		/// 로고 재생이 끝났을때 호출
		/// </summary>
		protected Action OnComplete
		{
			get { return complete; }
			set { complete = value; }
		}
		#endregion

		#region Unity Methods
		/// <summary>
		/// 로고 재생 시작
		/// </summary>
		protected virtual void Awake()
		{
			StartCoroutine(PlayLogo());
		}
		#endregion

		#region Private Methods
		// 로고를 일정 시간 보여준 뒤 완료 콜백 호출
		private IEnumerator PlayLogo()
		{
			yield return new WaitForSeconds(duration);
			if (complete != null)
			{
				complete();
			}
		}
		#endregion
	}
}
