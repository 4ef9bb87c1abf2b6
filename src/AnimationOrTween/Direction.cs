namespace AnimationOrTween
{
	/// <summary>
	/// Direction the animation is supposed to play in.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The sign encodes direction: -1 is reverse, 1 is forward, and 0 toggles.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
