/*
 * Holds an agency's contact details for binding, with every property stored through SetProperty on
 * its backing field. FromBusinessEntity is the single place that builds the model from an
 * AgentDetails entity. It picks the street and mailing addresses out of the entity's address list
 * and turns each into an AddressModel.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Models;
using System.Collections.Generic;
using System.Linq;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared
{
    /// <summary>
    /// Agent Details
    /// </summary>
    public class AgentDetailsModel : BindableObject, IFromBusinessEntity<AgentDetails, AgentDetailsModel>
    {
        #region Id

        private int _id;
        public int Id
        {
            get { return _id; }
            set { SetProperty(ref _id, value); }
        }

        #endregion

        #region Agency Name

        private string _name;
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        #endregion

        #region Home Address

        private AddressModel _address;
        public AddressModel Address
        {
            get { return _address; }
            set { SetProperty(ref _address, value); }
        }

        #endregion

        #region Mailing Address

        private AddressModel _mailingAddress;
        public AddressModel MailingAddress
        {
            get { return _mailingAddress; }
            set { SetProperty(ref _mailingAddress, value); }
        }

        #endregion

        #region Phone Number

        private string _phoneNumber;
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { SetProperty(ref _phoneNumber, value); }
        }

        #endregion

        #region Email Address

        private string _emailAddress;
        public string EmailAddress
        {
            get { return _emailAddress; }
            set { SetProperty(ref _emailAddress, value); }
        }

        #endregion

        #region Fax Number

        private string _faxNumber;
        public string FaxNumber
        {
            get { return _faxNumber; }
            set { SetProperty(ref _faxNumber, value); }
        }

        #endregion

        #region non servicing agent

        private bool _isNonServicingAgent;
        public bool IsNonServicingAgent
        {
            get { return _isNonServicingAgent; }
            set { SetProperty(ref _isNonServicingAgent, value); }
        }

        #endregion

        #region agency contact

        private string _agencyContact;
        public string AgencyContact
        {
            get { return _agencyContact; }
            set { SetProperty(ref _agencyContact, value); }
        }

        #endregion

        /// <summary>
        /// The entity itself must not be null, because AgentId, AgencyName and the other members
        /// are read without null checks. Id comes from AgentId.Value, so the entity must carry an
        /// agent id.
        /// </summary>
        public static AgentDetailsModel FromBusinessEntity(AgentDetails entity)
        {
            // Address takes the first Addresses entry of type Street, falling back to
            // entity.Address when the list is null or has no street entry. MailingAddress has no
            // fallback. Because every AddressModel.FromBusinessEntity overload tolerates null, a
            // missing mailing entry still yields a non-null AddressModel whose fields are all
            // null. IsNonServicingAgent becomes false when the entity leaves it unset.
            var agent = new AgentDetailsModel
            {
                Id = entity.AgentId.Value,
                Name = entity.AgencyName,
                Address = AddressModel.FromBusinessEntity(entity.Addresses?.Where(a => a.AddressType == AddressType.Street).FirstOrDefault() ?? entity.Address),
                MailingAddress = AddressModel.FromBusinessEntity(entity.Addresses?.Where(a => a.AddressType == AddressType.Mailing).FirstOrDefault()),
                PhoneNumber = entity.AgencyPhoneNumber,
                FaxNumber = entity.AgencyFaxNumber,
                EmailAddress = entity.AgencyEmailAddress,
                IsNonServicingAgent = entity.IsNonServicingAgent.GetValueOrDefault(),
                AgencyContact = entity.AgencyContact
            };
           
            return agent;
        }
    }
}
