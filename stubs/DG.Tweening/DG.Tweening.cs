// Stand-in for the DOTween package: MoPubDemoGUI names the namespace and uses nothing of it.
namespace DG.Tweening { }
