namespace GoogleMobileAds.Api
{
    /// <summary>
    ///The position of the banner ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positions the banner ad at the top, centered horizontally.
        /// </summary>
        Top,

        /// <summary>
        /// Positions the banner ad at the bottom, centered horizontally.
        /// </summary>
        Bottom,

        /// <summary>
        /// Positions the banner ad at the top, against the left edge.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Positions the banner ad at the top, against the right edge.
        /// </summary>
        TopRight,

        /// <summary>
        /// Positions the banner ad at the bottom, against the left edge.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Positions the banner ad at the bottom, against the right edge.
        /// </summary>
        BottomRight
    }
}
