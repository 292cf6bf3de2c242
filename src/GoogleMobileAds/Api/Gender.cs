namespace GoogleMobileAds.Api
{
    /// Gender specifying options for an AdRequest.
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
