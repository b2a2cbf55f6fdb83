/*
 * Wraps one fraud check result as the fraud detection response.
 */
namespace SyleVel.Standard.Models.Api.FraudPrevention
{
	public class FraudDetectionApiResponse
	{
		/// <summary>
		/// Null until a caller assigns it.
		/// </summary>
		public FraudCheckApiResponse FraudDetectionResponse { get; set; }
	}
}
