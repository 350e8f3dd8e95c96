// Stand-ins for two outside libraries that DailyRewardUI imports: TextMesh Pro's text type, and the
// DG.Tweening namespace (DOTween), of which nothing is used.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour { }
}

namespace DG.Tweening
{
    // An empty namespace does not reach another assembly; this keeps it there.
    internal static class Namespace { }
}
