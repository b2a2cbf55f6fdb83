namespace SyleVel.Standard.Models.Api.Firm
{
	/// <summary>
	/// Firm Association Api Response Class
	/// </summary>
	public class FirmAssociationApiResponse
	{
		/// <summary>
		/// Gets or sets a value indicating whether this instance is successful.
		/// </summary>
		/// <value><c>true</c> if this instance is successful; otherwise, <c>false</c>.</value>
		public bool IsSuccessful { get; set; }

		/// <summary>
		/// Gets or sets the firm association.
		/// </summary>
		/// <value>The firm association.</value>
		public FirmAssociation FirmAssociation { get; set; }
	}
}
