using UnityEngine;

namespace RunawayDuffy
{
    /// <summary>
    /// 움직이는 스토리 배우.
    /// </summary>
    public interface IMoveActor
    {
        /// <summary>
        /// 한 걸음의 거리.
        /// </summary>
        float Stride { get; set; }

        /// <summary>
        /// 목표 위치로 뛰어갑니다.
        /// </summary>
        void Jump(Vector2 targetPosition);

        /// <summary>
        /// 한 걸음 걷습니다.
        /// </summary>
        void Walk(ActorDirection direction = ActorDirection.Right);
    }
}
