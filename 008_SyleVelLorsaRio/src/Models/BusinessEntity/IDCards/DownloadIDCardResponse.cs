/*
 * Holds the change-tracked download result: the document as a raw byte array next to the success
 * flag and message list. The array goes through the base's Set helper like the bool, and the list
 * goes through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.IDCards
{
    public class DownloadIDCardResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;

        /// <summary>
        /// The field is null on a new instance. Writing into the array's elements bypasses the
        /// property setter, and only assigning a new array goes through Set.
        /// </summary>
        private byte[] _documentByteStream;

        private List<string> _messages = new List<string>();

        public DownloadIDCardResponse() { }

        public DownloadIDCardResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        public bool Successful
        {
            get => _successful;
            set => Set(ref _successful, value);
        }

        public List<string> Messages
        {
            get => _messages;
            set => SetDirty(ref _messages, value);
        }

        public byte[] DocumentByteStream
        {
            get => _documentByteStream;
            set => Set(ref _documentByteStream, value);
        }
    }
}
