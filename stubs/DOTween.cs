// Stand-in for DOTween, a third-party tween library that can't be had here. The scripts only say
// "using DG.Tweening;" and call none of it, so the namespace alone is enough.
namespace DG.Tweening { }
