// NGUI stand-in: TweenAlpha.
public class TweenAlpha : UITweener
{
}
