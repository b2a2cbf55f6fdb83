namespace SyleVel.LorsaRio.ExternalServices.Airship.Response
{
    /// <summary>
    /// The attributes.
    /// </summary>
    public class Attributes
    {
        /// <summary>
        /// Gets or sets the product.
        /// </summary>
        public string product { get; set; }

        /// <summary>
        /// Gets or sets the policy id.
        /// </summary>
        public int policy_id { get; set; }

        /// <summary>
        /// Gets or sets the policy number.
        /// </summary>
        public int policy_number { get; set; }
    }
}
