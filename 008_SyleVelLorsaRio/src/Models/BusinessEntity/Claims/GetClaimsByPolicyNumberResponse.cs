/*
 * Models the claims returned for one policy as a three-level tree: the response holds a list of
 * Claim, and each Claim holds a list of ClaimExposure. All three types are change-tracked; scalar
 * values mostly go through Set and list-valued properties go through SetDirty. Every list starts
 * empty, so walking Claims and then each Exposures list needs no null checks unless a setter was
 * handed null. LossDate is a nullable DateTime on both Claim and ClaimExposure, so an absent date
 * stays null rather than becoming DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Claims
{
    /// <summary>
    /// One claim, with its number, loss date, first-loss description, status, vehicle and driver,
    /// plus its exposures.
    /// </summary>
    public class Claim : ChangeTrackingRoot
    {
        public Claim()
            : base()
        {
        }

        public Claim(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        private string _claimNumber;
        private DateTime? _lossDate;
        private string _firstLossDesc;
        private string _status;
        private string _vehicle;
        private string _driver;
        /// <summary>
        /// Created empty with the claim; adding exposures to this list does not call the setter, so
        /// only a full replacement passes through SetDirty.
        /// </summary>
        private List<ClaimExposure> _exposures = new List<ClaimExposure>();

        public string ClaimNumber
        {
            get
            {
                return this._claimNumber;
            }
            set
            {
                Set(ref _claimNumber, value);
            }
        }

        public DateTime? LossDate
        {
            get
            {
                return this._lossDate;
            }
            set
            {
                Set(ref _lossDate, value);
            }
        }

        public string FirstLossDesc
        {
            get
            {
                return this._firstLossDesc;
            }
            set
            {
                Set(ref _firstLossDesc, value);
            }
        }

        public string Status
        {
            get
            {
                return this._status;
            }
            set
            {
                Set(ref _status, value);
            }
        }

        public string Vehicle
        {
            get
            {
                return this._vehicle;
            }
            set
            {
                Set(ref _vehicle, value);
            }
        }

        public string Driver
        {
            get
            {
                return this._driver;
            }
            set
            {
                Set(ref _driver, value);
            }
        }

        public List<ClaimExposure> Exposures
        {
            get
            {
                return this._exposures;
            }
            set
            {
                this.SetDirty(ref _exposures, value);
            }
        }
    }

    /// <summary>
    /// One exposure under a claim: its own claim number and loss date next to ClaimsRepName,
    /// TollFreeBusPhone and PhoneExtn, all kept as plain strings apart from the date.
    /// </summary>
    public class ClaimExposure : ChangeTrackingRoot
    {
        public ClaimExposure()
            : base()
        {
        }

        public ClaimExposure(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        /// <summary>
        /// Held on the exposure as well as on its parent Claim, and nothing here keeps the two
        /// values in step.
        /// </summary>
        private string _claimNumber;
        private DateTime? _lossDate;
        private string _claimsRepName;
        private string _tollFreeBusPhone;
        private string _phoneExtn;

        public string ClaimNumber
        {
            get
            {
                return this._claimNumber;
            }
            set
            {
                Set(ref _claimNumber, value);
            }
        }

        public string ClaimsRepName
        {
            get
            {
                return this._claimsRepName;
            }
            set
            {
                Set(ref _claimsRepName, value);
            }
        }

        public string TollFreeBusPhone
        {
            get
            {
                return this._tollFreeBusPhone;
            }
            set
            {
                Set(ref _tollFreeBusPhone, value);
            }
        }

        public string PhoneExtn
        {
            get
            {
                return this._phoneExtn;
            }
            set
            {
                Set(ref _phoneExtn, value);
            }
        }

        public DateTime? LossDate
        {
            get
            {
                return this._lossDate;
            }
            set
            {
                // Unlike the other scalar properties in this file, this one assigns through
                // SetDirty.
                this.SetDirty(ref _lossDate, value);
            }
        }
    }

    /// <summary>
    /// Top-level result of the claims lookup; Claims stays an empty list when no claims are added.
    /// </summary>
    public class GetClaimsByPolicyNumberResponse : ChangeTrackingRoot, IBaseResponse
    {
        public GetClaimsByPolicyNumberResponse()
            : base()
        {
        }

        public GetClaimsByPolicyNumberResponse(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        private bool _successful;
        private List<string> _messages = new List<string>();
        /// <summary>
        /// Each Claim added here brings its own Exposures list, so the whole tree hangs off this
        /// one field.
        /// </summary>
        private List<Claim> _claims = new List<Claim>();

        public bool Successful
        {
            get
            {
                return _successful;
            }
            set
            {
                Set(ref _successful, value);
            }
        }

        public List<string> Messages
        {
            get
            {
                return _messages;
            }
            set
            {
                this.SetDirty(ref _messages, value);
            }
        }

        public List<Claim> Claims
        {
            get
            {
                return _claims;
            }
            set
            {
                this.SetDirty(ref _claims, value);
            }
        }
    }
}
