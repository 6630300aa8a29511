// NGUI stand-in: TweenScale.
public class TweenScale : UITweener
{
}
