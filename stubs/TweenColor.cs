// NGUI stand-in: TweenColor.
public class TweenColor : UITweener
{
}
