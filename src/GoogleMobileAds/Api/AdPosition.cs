namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the location of the ad view on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Members take the values 0 to 6 in declared order; reordering changes them.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
