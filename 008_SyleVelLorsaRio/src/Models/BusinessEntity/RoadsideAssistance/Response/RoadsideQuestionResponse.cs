/*
 * Returns the roadside questionnaire as a list of RoadsideQuestion items, along with the success
 * flag and messages. Both lists are created at declaration, so even an unsuccessful response
 * exposes empty collections rather than null. Replacing either list goes through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response
{
    public class RoadsideQuestionResponse: ChangeTrackingRoot, IBaseResponse
	{
		#region Variables
		private bool _successful;
        private List<string> _messages = new List<string>();
        private List<RoadsideQuestion> _roadsideQuestions = new List<RoadsideQuestion>();
        #endregion Variables

        #region Constructors
        public RoadsideQuestionResponse() : base() { }
        #endregion Constructors

        #region Properties
        public bool Successful { get => _successful; set => Set(ref _successful, value); }
        public List<string> Messages { get => _messages; set => SetDirty(ref _messages, value); }
        public List<RoadsideQuestion> RoadsideQuestions { get => _roadsideQuestions; set => SetDirty(ref _roadsideQuestions, value); }
		#endregion Properties
	}
}
