// 외부 모듈 네임스페이스 (에셋번들, 소셜, 비디오 엔진) : 이 프로젝트에서 쓰는 멤버는 없습니다.
namespace PumpAssetBundle
{
}

namespace PumpSocial
{
}

namespace PumpVideoEngine
{
}
