/*
 * Reports whether a welcome-letter job was created and gives its id, alongside the usual success
 * flag and message list.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Extentions.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household.Response
{
    public class WelcomeLetterJobIdResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;        
        /// <summary>
        /// Separate from Successful; the two flags are set independently, and nothing here ties one
        /// to the other.
        /// </summary>
        private bool _jobCreated;      
        /// <summary>
        /// Null until assigned; nothing here requires a value when JobCreated is true.
        /// </summary>
        private string _jobId;
        private List<string> _messages = new List<string>();

        public WelcomeLetterJobIdResponse() { }

        public WelcomeLetterJobIdResponse(bool trackChanges, bool isIgnorePropertyChanged)
               : base(trackChanges, isIgnorePropertyChanged) { }

        public bool Successful
        {
            get { return _successful; }
            set { Set(ref _successful, value); }
        }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }        

        public bool JobCreated
        {
            get { return _jobCreated; }
            set { Set(ref _jobCreated, value); }
        }
      
        public string JobId
        {
            get { return _jobId; }
            set { Set(ref _jobId, value); }
        }
    }
}
