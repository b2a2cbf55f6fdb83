namespace SyleVel.LorsaRio.ExternalServices.AutoPay.Household
{
    /// <summary>
    /// The <see cref="EnrollOrChangeAutoPayCreditCardRequest"/> class is a request model
    /// with required the properties for credit card AutoPay registration.
    /// </summary>
    public class EnrollOrChangeAutoPayCreditCardRequest
    {
        /// <summary>
        /// Gets or Sets the PolicyID.
        /// </summary>
        public int PolicyID { get; set; }
        
        /// <summary>
        /// Gets or Sets the UserID.
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// Gets or Sets the CardHolderName.
        /// </summary>
        public string CardHolderName { get; set; }

        /// <summary>
        /// Gets or Sets the card type (Provided by the user on the payment page).
        /// </summary>
        public string CardType { get; set; }
        
        /// <summary>
        /// Gets or Sets the Zip.
        /// </summary>
        public string Zip { get; set; }

        /// <summary>
        /// Gets or Sets the CardNumber.
        /// </summary>
        public string CardNumber { get; set; }

        /// <summary>
        /// Gets or Sets the ExpirationMonth.
        /// </summary>
        public string ExpirationMonth { get; set; }

        /// <summary>
        /// Gets or Sets the ExpirationYear.
        /// </summary>
        public string ExpirationYear { get; set; }

        /// <summary>
        /// Gets or Sets the CvvCode.
        /// </summary>
        public string Cvv { get; set; }

        /// <summary>
        /// Gets or Sets the DraftDay.
        /// </summary>
        public int DraftDay { get; set; }

        /// <summary>
        /// Gets or sets the Action.
        /// </summary>
        public string Action { get; set; }
    }
}
