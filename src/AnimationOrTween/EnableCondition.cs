namespace AnimationOrTween
{
	/// <summary>
	/// What to do if the objects get enabled.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Unity serializes enum fields as their numbers, so keep these values when adding entries.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
