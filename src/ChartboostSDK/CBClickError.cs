namespace ChartboostSDK
{
    /// Specifies various errors that can occur while handling a URL request
    public enum CBClickError
    {
        /// <summary>
        /// (iOS only)The URL is not correctly formed. This may be the result of an internal serving error.
        /// </summary>
        UriInvalid,


        /// <summary>
        /// (iOS only)Underlying application service cannot be reached. Has an invalid redirect uri.
        /// </summary>
        UriUnrecognized,


        /// <summary>
        /// (iOS only) The click was behind an age gate
        /// </summary>
        AgeGateFailure,


        /// <summary>
        /// An unknown error occurred
        /// </summary>
        Internal
    }
}
