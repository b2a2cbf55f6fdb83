/*
 * Models agent and agency details as a change-tracked object. Identifiers, contact strings and the
 * nullable flag are written through Set, while the single AgentAddress and the list of
 * AgentAddress entries are written through SetDirty. Neither constructor creates the address
 * objects, so Address and Addresses are null until a caller assigns them.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class AgentDetails : ChangeTrackingRoot
    {
        private int? _agentId;
        private int? _agentGroup;
        private string _agencyName;
        private string _agencyContact;
        private string _agencyEmailAddress;
        private string _agencyFaxNumber;
        private string _agencyPhoneNumber;
        private bool? _isNonServicingAgent;
        private AgentAddress _agentAddress;
        private List<AgentAddress> _agentAddresses;

        /// <summary>
        /// This is used to create a new instance of AgentDetails
        /// </summary>
        public AgentDetails()
        {
        }
        /// <summary>
        /// Forwards the two flags to the base only. It does not create an AgentAddress, so an
        /// address assigned later keeps whatever tracking flags it was built with.
        /// </summary>
        public AgentDetails(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) 
        {
        }
        public int? AgentId
        {
            get => _agentId;
            set => Set(ref _agentId, value);
        }
        public int? AgentGroup
        {
            get => _agentGroup;
            set => Set(ref _agentGroup, value);
        }
        public string AgencyName
        {
            get => _agencyName;
            set => Set(ref _agencyName, value);
        }

        public string AgencyContact
        {
            get => _agencyContact;
            set => Set(ref _agencyContact, value);
        }
        public string AgencyPhoneNumber
        {
            get => _agencyPhoneNumber;
            set => Set(ref _agencyPhoneNumber, value);
        }
        
        public string AgencyEmailAddress
        {
            get => _agencyEmailAddress;
            set => Set(ref _agencyEmailAddress, value);
        }
        
        public string AgencyFaxNumber
        {
            get => _agencyFaxNumber;
            set => Set(ref _agencyFaxNumber, value);
        }
        public bool? IsNonServicingAgent
        {
            get => _isNonServicingAgent;
            set => Set(ref _isNonServicingAgent, value);
        }
        public AgentAddress Address
        {
            get => _agentAddress;
            set => SetDirty(ref _agentAddress, value);
        }

        /// <summary>
        /// Only replacing the whole list goes through SetDirty. Adding, removing or editing items
        /// in the returned List does not call this setter.
        /// </summary>
        public List<AgentAddress> Addresses
        {
            get => _agentAddresses;
            set => SetDirty(ref _agentAddresses, value);
        }

    }

}
