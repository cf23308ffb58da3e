// Stand-in for HOTween's Tweener: the running tween a hoMove keeps; only isPaused is read.
namespace Holoville.HOTween
{
    public class Tweener
    {
        public bool isPaused;
    }
}
