namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Constants for specifying a user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Used for ad requests when the user's gender is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Indicates that the user is male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Indicates that the user is female.
        /// </summary>
        Female = 2
    }
}
