// Stand-in for the DOTween plug-in, which OverView imports and does not call. An empty namespace is
// not seen from another assembly, so it holds one internal placeholder.
namespace DG.Tweening
{
	internal class Placeholder
	{
	}
}
