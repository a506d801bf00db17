namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Used when declaring demographic information about the user.
    /// </summary>
    /// <seealso cref="AdRequest.Builder.SetGender(Gender)"/>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, the default of an unset Gender field.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
