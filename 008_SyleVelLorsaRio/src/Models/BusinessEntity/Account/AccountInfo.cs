/*
 * Carries an account's identity, agent, login, password-recovery and audit fields as a
 * change-tracking entity. Each value-like property stores into its backing field through Set,
 * passing a true flag and its own property name. The policy number list goes through SetDirty
 * instead. The two constructors differ only in which base constructor they run.
 */
using Newtonsoft.Json;
using SyleVel.LorsaRio.Models.Enums;
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account
{
    public class AccountInfo : ChangeTrackingRoot
    {
        /// <summary>
        /// Backing fields. The nullable ones let an unset agent, flag or date read as null rather
        /// than zero, false or a default date.
        /// </summary>
        AccountType _accountType;
        int? _agentId;
        int? _employeeNumber;
        bool? _accountDisabled;
        string _userName;
        string _password;
        string _firstName;
        string _lastName;
        string _emailAddress;
        string _company;
        int? _defaultAgentId;
        DateTime? _passwordChangeDate;
        DateTime? _createdDate;
        DateTime? _lastUpdateDate;
        string _lastUpdateUserName;
        string _passwordQuestion;
        string _passwordAnswer;
        int? _offAccCode;
        /// <summary>
        /// Starts as an empty list, so a freshly built account reads PolicyNumbers as empty, not
        /// null.
        /// </summary>
        List<string> _policyNumbers = new List<string>();
        string _product;
        string _planCode;

        /// <summary>
        /// Runs the base constructor with its defaults.
        /// </summary>
        public AccountInfo() : base()
        {
        }

        /// <summary>
        /// Forwards both flags unchanged to the base constructor; this class applies no logic of
        /// its own to them.
        /// </summary>
        public AccountInfo(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public AccountType AccountType
        {
            get
            {
                return _accountType;
            }
            set
            {
                // The name literal has to match the property name by hand, since it is a plain
                // string and a rename does not update it.
                Set(ref _accountType, value, true, "AccountType");
            }
        }

        public int? AgentId
        {
            get
            {
                return _agentId;
            }
            set
            {
                Set(ref _agentId, value, true, "AgentId");
            }
        }

        public int? EmployeeNumber
        {
            get
            {
                return _employeeNumber;
            }
            set
            {
                Set(ref _employeeNumber, value, true, "EmployeeNumber");
            }
        }

        public bool? AccountDisabled
        {
            get
            {
                return _accountDisabled;
            }
            set
            {
                Set(ref _accountDisabled, value, true, "AccountDisabled");
            }
        }

        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                Set(ref _userName, value, true, "UserName");
            }
        }

        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                Set(ref _password, value, true, "Password");
            }
        }

        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                Set(ref _firstName, value, true, "FirstName");
            }
        }

        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                Set(ref _lastName, value, true, "LastName");
            }
        }

        public string EmailAddress
        {
            get
            {
                return _emailAddress;
            }
            set
            {
                Set(ref _emailAddress, value, true, "EmailAddress");
            }
        }

        public string Company
        {
            get
            {
                return _company;
            }
            set
            {
                Set(ref _company, value, true, "Company");
            }
        }

        public int? DefaultAgentId
        {
            get
            {
                return _defaultAgentId;
            }
            set
            {
                Set(ref _defaultAgentId, value, true, "DefaultAgentId");
            }
        }

        /// <summary>
        /// PasswordChangeDate, CreatedDate and LastUpdateDate are nullable, so a missing date reads
        /// as null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? PasswordChangeDate
        {
            get
            {
                return _passwordChangeDate;
            }
            set
            {
                Set(ref _passwordChangeDate, value, true, "PasswordChangeDate");
            }
        }

        public DateTime? CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                Set(ref _createdDate, value, true, "CreatedDate");
            }
        }

        public DateTime? LastUpdateDate
        {
            get
            {
                return _lastUpdateDate;
            }
            set
            {
                Set(ref _lastUpdateDate, value, true, "LastUpdateDate");
            }
        }

        /// <summary>
        /// Pairs with LastUpdateDate but is set independently; nothing here keeps the two in step.
        /// </summary>
        public string LastUpdateUserName
        {
            get
            {
                return _lastUpdateUserName;
            }
            set
            {
                Set(ref _lastUpdateUserName, value, true, "LastUpdateUserName");
            }
        }

        public string PasswordQuestion
        {
            get
            {
                return _passwordQuestion;
            }
            set
            {
                Set(ref _passwordQuestion, value, true, "PasswordQuestion");
            }
        }

        public string PasswordAnswer
        {
            get
            {
                return _passwordAnswer;
            }
            set
            {
                Set(ref _passwordAnswer, value, true, "PasswordAnswer");
            }
        }

        /// <summary>
        /// Nullable int like AgentId, so an absent code is null, not zero.
        /// </summary>
        public int? OffAccCode
        {
            get
            {
                return _offAccCode;
            }
            set
            {
                Set(ref _offAccCode, value, true, "OffAccCode");
            }
        }

        /// <summary>
        /// Unlike the scalar properties, uses SetDirty with no true flag. Adding to the returned
        /// list changes it in place without any setter call.
        /// </summary>
        public List<string> PolicyNumbers
        {
            get { return _policyNumbers; }
            set { SetDirty(ref _policyNumbers, value, "PolicyNumbers"); }
        }

        /// <summary>
        /// Product and PlanCode follow the same Set pattern as the fields above.
        /// </summary>
        public string Product
        {
            get { return _product; }
            set { Set(ref _product, value, true, "Product"); }
        }

        public string PlanCode
        {
            get { return _planCode; }
            set { Set(ref _planCode, value, true, "PlanCode"); }
        }

    }
}
