namespace AnimationOrTween
{
	/// <summary>
	/// What to do if the objects get disabled.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Values mirror Direction: 1 disables after forward, -1 after reverse, and 0 never.
		/// </summary>
		DoNotDisable = 0,
		DisableAfterForward = 1,
		DisableAfterReverse = -1,
	}
}
