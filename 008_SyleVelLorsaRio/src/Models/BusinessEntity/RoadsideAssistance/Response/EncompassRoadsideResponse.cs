/*
 * Returns a single roadside URL string with the usual success flag and message list. Only the
 * parameterless constructor exists, so the URL starts null. Like Successful, the URL is stored
 * through Set rather than SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response
{
	public class EncompassRoadsideResponse : ChangeTrackingRoot, IBaseResponse
	{
		#region Variables
		private bool _successful;
		private string _emcompassRoadsideUrl;
		private List<string> _messages = new List<string>();
		#endregion Variables

		#region Constructors
		public EncompassRoadsideResponse() : base() { }
		#endregion Constructors

		#region Properties
		public bool Successful { get => _successful; set => Set(ref _successful, value); }
		public List<string> Messages { get => _messages; set => SetDirty(ref _messages, value); }
		public string EmcompassRoadsideUrl { get => _emcompassRoadsideUrl; set => Set(ref _emcompassRoadsideUrl, value); }
		#endregion Properties
	}
}
