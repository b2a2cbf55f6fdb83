namespace SyleVel.LorsaRio.Models.API.Rest.AS400ProxyService
{
    using Enums;

    /// <summary>
    /// Serialization model for <see cref="SourceApplicationContext"/>, used to send information to AS400 Proxy Service request.
    /// </summary>
    public class SourceApplicationContextSerializationModel
    {
        /// <summary>
        /// Gets or sets the business unit.
        /// </summary>
        /// <value>
        /// The business unit.
        /// </value>
        public string BusinessUnit { get; set; }

        /// <summary>
        /// Gets or sets the channel code.
        /// </summary>
        /// <value>
        /// The channel code.
        /// </value>
        public ChannelCodeEnum ChannelCode { get; set; }

        /// <summary>
        /// Gets or sets the general agent number.
        /// </summary>
        /// <value>
        /// The general agent number.
        /// </value>
        public string GeneralAgentNumber { get; set; }

        /// <summary>
        /// Gets or sets the sub general agent number.
        /// </summary>
        /// <value>
        /// The sub general agent number.
        /// </value>
        public string SubGeneralAgentNumber { get; set; }

        /// <summary>
        /// Gets or sets the producing general agent number.
        /// </summary>
        /// <value>
        /// The producing general agent number.
        /// </value>
        public string ProducingGeneralAgentNumber { get; set; }

        /// <summary>
        /// Gets or sets the source application.
        /// </summary>
        /// <value>
        /// The source application.
        /// </value>
        public SourceApplicationEnum SourceApplication { get; set; }

        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        /// <value>
        /// The user id.
        /// </value>
        public string UserId { get; set; }
    }
}
