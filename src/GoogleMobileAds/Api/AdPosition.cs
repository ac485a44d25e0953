namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a specific position to display an ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The numeric values are fixed, so keep them when reordering.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5
    }
}
