/*
 * Carries the result of a document download by library index: a success flag, messages and the
 * document's bytes. Setters go through ChangeTrackingRoot helpers, Set for the flag and SetDirty
 * for the list and byte array.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments
{
    public class DownloadByLibraryIndexResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        /// <summary>
        /// Stays null until a download result is assigned.
        /// </summary>
        private byte[] _documentByteStream;
        /// <summary>
        /// Starts empty, so Messages is not null unless null is assigned; items added through the
        /// getter never pass through SetDirty.
        /// </summary>
        private List<string> _messages = new List<string>();

        public DownloadByLibraryIndexResponse() { }

        public DownloadByLibraryIndexResponse(bool trackChanges,bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged) { }

        /// <summary>
        /// Responce status (successful/unsuccessful)
        /// </summary>
        public bool Successful
        {
            get { return _successful; }
            set
            {
                Set(ref _successful, value);
            }
        }

        /// <summary>
        /// Messages
        /// </summary>
        public List<string> Messages
        {
            get { return _messages; }
            set
            {
                SetDirty(ref _messages, value);
            }
        }

        /// <summary>
        /// This property is used to hold value of DocumentByteStream
        /// </summary>
        public byte[] DocumentByteStream
        {
            get { return _documentByteStream; }
            set
            {
                SetDirty(ref _documentByteStream, value);
            }
        }
    }
}
