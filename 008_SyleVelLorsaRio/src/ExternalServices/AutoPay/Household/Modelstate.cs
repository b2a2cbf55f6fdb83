namespace SyleVel.LorsaRio.ExternalServices.AutoPay.Household
{
    /// <summary>
    /// Represents an AutoPay FI service installment schedule info model state.
    /// </summary>
    public class Modelstate
    {
        /// <summary>
        /// Gets or sets the is cancelled flag.
        /// </summary>
        public bool IsCancelled { get; set; }

        /// <summary>
        /// Gets or sets the is deleted flag.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the is new flag.
        /// </summary>
        public bool IsNew { get; set; }

        /// <summary>
        /// Gets or sets the reapply of add flag.
        /// </summary>
        public bool ReapplyOfAdd { get; set; }
    }
}
