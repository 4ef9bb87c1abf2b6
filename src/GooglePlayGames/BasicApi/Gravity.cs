namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Specifies which edge or corner of the screen Google Play services popups are placed on.
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// Place the popup at the top of the screen.
        /// </summary>
        TOP = 48,

        /// <summary>
        /// Place the popup at the bottom of the screen.
        /// </summary>
        BOTTOM = 80,

        /// <summary>
        /// Place the popup at the left of the screen.
        /// </summary>
        LEFT = 3,

        /// <summary>
        /// Place the popup at the right of the screen.
        /// </summary>
        RIGHT = 5,

        /// <summary>
        /// Place the popup horizontally centered.
        /// </summary>
        CENTER_HORIZONTAL = 1
    }
}
