using System.Collections;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Incidents
{
	/// <summary>
	/// IncidentsDataApiResponse Class.
	/// </summary>
	public class IncidentsDataApiResponse
	{
		/// <summary>
		/// Gets or sets a dictionary of attribute label and code.
		/// </summary>
		/// <value>The incidents option.</value>
		public IDictionary<string, string> IncidentDataOptions { get; set; }

		/// <summary>
		/// Gets or sets the incident information.
		/// </summary>
		/// <value>The incident information.</value>
		public IncidentInformationItem IncidentInformation { get; set; }
	}
}
