namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    /// <summary>
    /// Discount Object
    /// </summary>
    [Serializable]
    public class QuoteAvailableDiscount
    {
        /// <summary>
        /// Unique Identifier of the discount
        /// </summary>
        /// <example>abbrev</example>
        public string DiscountID { get; set; }
        /// <summary>
        /// Level of the discount
        /// </summary>
        public string DiscountLevel { get; set; }
        /// <summary>
        /// Name of the discount.
        /// </summary>
        /// <example>OFFERLESS</example>
        public string DiscountName { get; set; }
        /// <summary>
        /// Description of the discount.
        /// </summary>
        /// <example>Multi-Policy</example>
        public string Description { get; set; }
    }
}
