namespace SyleVel.Standard.Models.Api.Incidents
{
	/// <summary>
	/// IncidentReconcileApiResponse Class.
	/// </summary>
	public class IncidentReconcileApiResponse
	{
		/// <summary>
		/// Gets or sets the container.
		/// </summary>
		/// <value>
		///   The container.
		/// </value>
		public CoreContainer Container { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [is refer customer].
		/// </summary>
		/// <value>
		///   <c>true</c> if [is refer customer]; otherwise, <c>false</c>.
		/// </value>
		public bool IsReferCustomer { get; set; }

		/// <summary>
		/// Gets or sets the message.
		/// </summary>
		/// <value>
		///   The message.
		/// </value>
		public string Message { get; set; }
	}
}
