using System;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments
{
    /// <summary>
    /// This class is used as business entity in Web service which used to hold properties of PolicyDocsInfo
    /// </summary>
    public class PolicyDocsInfo : ChangeTrackingRoot
    {
        /// <summary>
        /// Backing fields are written only through the base class Set helper in the setters, so
        /// change tracking sees every assignment made through the properties.
        /// </summary>
        private DateTime? _effectiveDate;
        private string _activity;
        private string _fileLink;
        private string _policyEndmtNum;
        private string _transTimeStamp;
        private string _policyID;
        private string _fileName;
        private string _libraryIndex;
        private string _dataUrl;
        private string _fileType;
        private string _printOption;

        public PolicyDocsInfo(){ }

        /// <summary>
        /// Both flags are passed unchanged to ChangeTrackingRoot, which decides whether changes are
        /// recorded for this instance.
        /// </summary>
        public PolicyDocsInfo(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        // convert activity string to array
        public string[] ActivityLines
        {
            // Builds a new array on each read, so changing the returned array never alters
            // Activity.
            get
            {
                // A null Activity yields an empty array rather than null, so callers can loop
                // without a null check.
                if (Activity == null)
                {
                    return new string[0];
                }
                else
                {
                    // Splits on underscores only and keeps empty entries, so "A__B" gives three
                    // lines, the middle one empty, and an empty Activity gives one empty line.
                    return Activity.Split(new char[] { '_' });
                }
            }
        }

        /// <summary>
        /// This property is used to hold value of EffectiveDate
        /// </summary>
        public DateTime? EffectiveDate
        {
            get { return _effectiveDate; }
            set
            {
                Set(ref _effectiveDate, value);
            }
        }

        /// <summary>
        /// This property is used to hold value of Activity
        /// </summary>
        public string Activity
        {
            get { return _activity; }
            set
            {
                Set(ref _activity, value);
            }
        }

        /// <summary>
        /// This property is used to hold value of FileLink
        /// </summary>
        public string FileLink
        {
            get { return _fileLink; }
            set
            {
                Set(ref _fileLink, value);
            }
        }

        /// <summary>
        /// This property is used to hold value of PolicyEndmtNum
        /// </summary>
        public string PolicyEndmtNum
        {
            get { return _policyEndmtNum; }
            set
            {
                Set(ref _policyEndmtNum, value);
            }
        }

        /// <summary>
        /// This property is used to hold value of TransTimeStamp
        /// </summary>
        public string TransTimeStamp
        {
            get { return _transTimeStamp; }
            set
            {
                Set(ref _transTimeStamp, value);
            }
        }

        /// <summary>
        /// This property is used to hold value of PolicyID
        /// </summary>
        public string PolicyID
        {
            get { return _policyID; }
            set
            {
                Set(ref _policyID, value);
            }
        }

        /// <summary>
        /// This property is used to hold value of FileName
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set
            {
                Set(ref _fileName, value);
            }
        }

        /// <summary>
        /// This property is used to hold value of LibraryIndex
        /// </summary>
        public string LibraryIndex
        {
            // Held as a string here, while DownloadDocumentRequest takes the library index as an
            // int, so the value must parse as an integer before it can be sent back for download.
            get { return _libraryIndex; }
            set
            {
                Set(ref _libraryIndex, value);
            }
        }

        /// <summary>
        /// This property is used to hold value of DataUrl
        /// </summary>
        public string DataUrl
        {
            get { return _dataUrl; }
            set
            {
                Set(ref _dataUrl, value);
            }
        }

        /// <summary>
        /// This property is used to hold value of FileType
        /// </summary>
        public string FileType
        {
            get { return _fileType; }
            set
            {
                Set(ref _fileType, value);
            }
        }

        /// <summary>
        /// This property is used to hold value of PrintOption
        /// </summary>
        public string PrintOption
        {
            get { return _printOption; }
            set
            {
                Set(ref _printOption, value);
            }
        }
    }
}
