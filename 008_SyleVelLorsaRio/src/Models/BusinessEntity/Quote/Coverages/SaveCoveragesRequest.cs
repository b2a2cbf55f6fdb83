/*
 * Defines plain data-transfer shapes for saving quote coverages and related quote data. A request
 * pairs a dictionary of display composition data with a list of per-vehicle coverage sets, and
 * each set holds coverage entries and a vehicle description. None of these types derive from
 * ChangeTrackingRoot, so their members are simple auto-properties or fields with no setter logic.
 */
using System;
using System.Collections.Generic;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    public class SaveCoveragesRequest
    {
        /// <summary>
        /// Neither request member has an initializer, so CoverageDisplayCompositionData and
        /// CoverageList are null unless the sender sets them.
        /// </summary>
        public IDictionary<string, CoverageDisplayCompositionData> CoverageDisplayCompositionData { get; set; }
        public List<SaveVehicleCoverageData> CoverageList { get; set; }
    }

    public class SaveVehicleCoverageData
    {
        /// <summary>
        /// The initializers give every new instance an empty list and an empty vehicle description,
        /// so callers can add entries without null checks.
        /// </summary>
        public List<SaveQuoteCoverageData> Coverages { get; set; } = new List<SaveQuoteCoverageData>();
        public VehicleDescriptionData VehicleDescriptionData { get; set; } = new VehicleDescriptionData();
    }
    
    public class SaveQuoteCoverageData
    {
        public bool LabelOnly { get; set; }
        public bool IsLiabilityCoverage { get; set; }
        public bool IsRequired { get; set; }
        public bool IsRejectable { get; set; }
        public bool IsOptionGroupStyle { get; set; }
        public bool IsOptionGroupType { get; set; }
        public bool IsRVOnly { get; set; }
        /// <summary>
        /// The flag properties default to false, and CoreCoverageData starts as a fresh empty
        /// instance.
        /// </summary>
        public SaveCoreCoverageData CoreCoverageData { get; set; } = new SaveCoreCoverageData();
    }
    
    public class SaveCoreCoverageData
    {
        public string Name { get; set; }
        public string TermLimit { get; set; }
        public int VehicleNumber { get; set; }
        public string Type { get; set; }
        public string Level { get; set; }
        public int TermPremium { get; set; }
    }
    
    public class TermLifeBeneficiaryData
    {
        public string FirstName { get; set; }
        public string MiddleInitial { get; set; }
        public string LastName { get; set; }
        public string PrimaryPhone { get; set; }
        public string PrimaryPhoneType { get; set; }
        public string Relationship { get; set; }
        public InsuredAddress Address { get; set; }
        public string PrimaryFirstName { get; set; }
        public string PrimaryLastName { get; set; }
        public string LicenseNumber { get; set; }
    }

    public class TermLifeQuoteUWQuestions
    {
        /// <summary>
        /// Data is a public field rather than a property, and it is initialized to an empty list.
        /// </summary>
        public List<TermLifeQuoteUWQuestion> Data = new List<TermLifeQuoteUWQuestion>();
    }

    public class TermLifeQuoteUWQuestion 
    {
        public string QuestionType { get; set; }
        public string QuestionName { get; set; }
        public string QuestionText { get; set; }
        public string QuestionAnswer { get; set; }
    }

    public class TMedMemberData
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Suffix { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// Dob is a string kept alongside the DateTime DateOfBirth below, and nothing in this type
        /// keeps the two in step.
        /// </summary>
        public string Dob { get; set; }
        public DateTime DateOfBirth { get; set; }
        public string Relationship { get; set; }
    }
    public class VehicleCoverageData
    {
        public List<QuoteCoverageData> Coverages { get; set; } = new List<QuoteCoverageData>();
        public VehicleDescriptionData VehicleDescriptionData { get; set; } = new VehicleDescriptionData();
        public VehicleCoverageData()
        {
            
        }

        /// <summary>
        /// Replaces the default description with the given object. Passing null leaves
        /// VehicleDescriptionData null, so reading VehicleDescriptionData.VehicleDescription would
        /// then throw a NullReferenceException.
        /// </summary>
        public VehicleCoverageData(VehicleDescriptionData vehicle)
        {
            VehicleDescriptionData = vehicle;
        }
    }
    public class VehicleDescriptionData
    {
        public int Id { get; set; }
        public int Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Computed on each read by joining Year, Make and Model with spaces. For example, Year
        /// 2020, Make "MakeA" and Model "ModelB" give "2020 MakeA ModelB", while a null Make adds
        /// nothing and gives "2020  ModelB" with two spaces.
        /// </summary>
        public string VehicleDescription => Year.ToString() + " " + Make + " " + Model;
    }
}
