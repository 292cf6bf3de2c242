namespace GoogleMobileAds.Api
{
    /// E.g: Top, Bottom, TopLeft etc.
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
