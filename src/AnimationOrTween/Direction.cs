/*
 * Signed direction values, so Reverse and Forward are each other's negation.
 */
namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
