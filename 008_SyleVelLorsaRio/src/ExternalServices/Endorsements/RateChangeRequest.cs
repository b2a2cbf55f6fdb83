namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Represents a request to rate the changes on a bundle.
    /// </summary>
    public class RateChangeRequest : RestRequestObject
    {

        #region Properties

        /// <summary>
        /// Gets the unique key of the bundle being rated.
        /// </summary>
        public BundleKey BundleKey { get; private set; }

        /// <summary>
        /// The quote number is checked at construction and is never negative.
        /// </summary>
        public int QuoteNumber { get; private set; }
        #endregion

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the RateChangeRequest class.
        /// </summary>
        /// <param name="key">key.</param>
        /// <exception cref="System.ArgumentNullException">If Bundle Key is null or empty.</exception>
        /// <exception cref="System.ArgumentException">If Quote Number is less than zero.</exception>
        public RateChangeRequest(BundleKey key, int quoteNumber)
        {
            if (BundleKey.IsNullOrEmpty(key))
                throw new System.ArgumentNullException(nameof(key));
            // Here a negative quote number throws ArgumentException, whereas
            // ModifyVehicleCoverageRequest throws ArgumentOutOfRangeException for the same case.
            if (quoteNumber < 0)
                throw new System.ArgumentException(nameof (quoteNumber));

            this.BundleKey = key;
            this.QuoteNumber = quoteNumber;
        }

        #endregion
    }
}
