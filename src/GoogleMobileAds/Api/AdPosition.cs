namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum specifying where the ad will be placed onscreen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Displays the ad at the top of the screen, centered horzontally.
        /// </summary>
        Top,

        /// <summary>
        /// Displays the ad at the bottom of the screen, centered horizontally.
        /// </summary>
        Bottom,

        /// <summary>
        /// Displays the ad in the top left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Displays the ad in the top right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Displays the ad in the bottom left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Displays the ad in the bottom right corner of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Displays the ad in the middle of the screen.
        /// </summary>
        Center
    }
}
