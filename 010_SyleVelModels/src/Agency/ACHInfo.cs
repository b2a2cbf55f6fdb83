using Newtonsoft.Json;

namespace SyleVel.Models.Agency
{
    /// <summary>
    /// A model class that stores all ACH the properties of an ACH Form.
    /// </summary>
    [System.Serializable]
#if !__IOS__
    [System.Runtime.Serialization.DataContract(Namespace = "http://SyleVel.Models/Agency/")]
#endif
    public class ACHInfo : ChangeTrackingRoot
    {
        /// <summary>
        /// Backing member for <see cref="AchId"/>.
        /// </summary>
        private long _AchId;

        /// <summary>
        /// Backing member for <see cref="RoutingNumber"/>.
        /// </summary>
        private string _RoutingNumber;

        /// <summary>
        /// Backing member for <see cref="AccountNumber"/>.
        /// </summary>
        private string _AccountNumber;

        /// <summary>
        /// Backing member for <see cref="AccountType"/>.
        /// </summary>
        private int _AccountType;

        /// <summary>
        /// Backing member for <see cref="Email"/>.
        /// </summary>
        private string _Email;

        /// <summary>
        /// Backing member for <see cref="PolicyId"/>.
        /// </summary>
        private int _PolicyId;

        /// <summary>
        /// Backing member for <see cref="FinancialInstitutionName"/>.
        /// </summary>
        private string _FinancialInstitutionName;

        /// <summary>
        /// Backing member for <see cref="AccountLastFour"/>.
        /// </summary>
        private int _AccountLastFour;

        /// <summary>
        /// Backing member for <see cref="EmailReminder"/>.
        /// </summary>
        private bool _EmailReminder;

        /// <summary>
        /// Backing member for <see cref="PreNote"/>.
        /// </summary>
        private bool _PreNote;

        /// <summary>
        /// Backing member for <see cref="Product"/>.
        /// </summary>
        private string _Product;

        /// <summary>
        /// Backing member for <see cref="AccountName"/>.
        /// </summary>
        private string _AccountName;

        /// <summary>
        /// Backing member for <see cref="AgentAccountType"/>.
        /// </summary>
        private string _AgentAccountType;

        /// <summary>
        /// Backing member for <see cref="AgentId"/>.
        /// </summary>
        private long _AgentId;

        /// <summary>
        /// The ACH ID #
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        public long AchId
        {
            get { return _AchId;  }
            set { Set(ref _AchId, value); }
        }

        /// <summary>
        /// Routing Number Entered by the Agent.
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        [JsonProperty("ABARoutingNumber")]
        public string RoutingNumber
        {
            get { return _RoutingNumber; }
            set { Set(ref _RoutingNumber, value); }
        }

        /// <summary>
        /// Account Number Entered by the Agent.
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        public string AccountNumber
        {
            get { return _AccountNumber; }
            set { Set(ref _AccountNumber, value); }
        }

        /// <summary>
        /// Account Type Entered by the Agent by Chcking/Saving.
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        public int AccountType
        {
            get { return _AccountType; }
            set { Set(ref _AccountType, value); }
        }

        /// <summary>
        /// Email ID of the Agent
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        public string Email
        {
            get { return _Email; }
            set { Set(ref _Email, value); }
        }

        /// <summary>
        /// The Policy ID #
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        public int PolicyId
        {
            get { return _PolicyId; }
            set { Set(ref _PolicyId, value); }
        }

        /// <summary>
        /// The Financial Institution that's Entered by the Agent.
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        [JsonProperty("FinInstName")]
        public string FinancialInstitutionName
        {
            get { return _FinancialInstitutionName; }
            set { Set(ref _FinancialInstitutionName, value); }
        }

        /// <summary>
        /// The Last 4 Digits of the Account Number.
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        [JsonProperty("AccountNumberLastFour")]
        public int AccountLastFour
        {
            get { return _AccountLastFour; }
            set { Set(ref _AccountLastFour, value); }
        }

        /// <summary>
        /// Email Reminder Choice.
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        public bool EmailReminder
        {
            get { return _EmailReminder; }
            set { Set(ref _EmailReminder, value); }
        }

        /// <summary>
        /// PreNote Choice.
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        public bool PreNote
        {
            get { return _PreNote; }
            set { Set(ref _PreNote, value); }
        }

        /// <summary>
        /// The Product that this ACH requst is going to be submitted.
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        public string Product
        {
            get { return _Product; }
            set { Set(ref _Product, value); }
        }

        /// <summary>
        /// The Account Name that's entered by the Agent.
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        public string AccountName
        {
            get { return _AccountName; }
            set { Set(ref _AccountName, value); }
        }

        /// <summary>
        /// The Account Type that's entered by the Agent( Checking/Savings).
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        [JsonProperty("AgtAcctType")]
        public string AgentAccountType
        {
            get { return _AgentAccountType; }
            set { Set(ref _AgentAccountType, value); }
        }

        /// <summary>
        /// The Agent ID.
        /// </summary>
#if !__IOS__
        [System.Runtime.Serialization.DataMember]
#endif
        [JsonProperty("AgtID")]
        public long AgentId
        {
            get { return _AgentId; }
            set { Set(ref _AgentId, value); }
        }
    }

}
