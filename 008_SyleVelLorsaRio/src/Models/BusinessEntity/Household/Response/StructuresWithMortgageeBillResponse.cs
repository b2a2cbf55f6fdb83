/*
 * Returns the mortgagee bills found for a policy's structures: a success flag, messages, and a
 * list of StructureWithMortgageeBill entries, each holding a barcode, lender name, property
 * address, structure id, loan number and amount due. All properties go through the change-tracking
 * setters: lists via SetDirty and values via Set.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Extentions.Common;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Household.Response
{
    public class StructuresWithMortgageeBillResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful;
        /// <summary>
        /// Not initialized, so this list is null until assigned, while Messages starts as an empty
        /// list; check for null before reading it.
        /// </summary>
        private List<StructureWithMortgageeBill> _structuresWithMortgageeBill;        
        private List<string> _messages = new List<string>();
        public StructuresWithMortgageeBillResponse() { }

        public StructuresWithMortgageeBillResponse(bool trackChanges, bool isIgnorePropertyChanged)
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
        public List<StructureWithMortgageeBill> StructuresWithMortgageeBill
        {
            get { return _structuresWithMortgageeBill; }
            set { SetDirty(ref _structuresWithMortgageeBill, value); }
        }
    }

    public class StructureWithMortgageeBill : ChangeTrackingRoot
    {
        /// <summary>
        /// Barcode and structure id are nullable ints, so a missing value stays null instead of
        /// becoming 0.
        /// </summary>
        private int? _barcodeNumber;       
        private string _mortgageCompanyName;       
        private string _propertyAddress;        
        private int? _structureId;       
        /// <summary>
        /// The loan number is text, so leading zeros such as those in "00123" are kept.
        /// </summary>
        private string _loanNumber;       
        /// <summary>
        /// A double, unlike the decimal amounts in PropertyInfo, so combining the two needs an
        /// explicit conversion such as (decimal)AmountDue.
        /// </summary>
        private double? _amountDue;                

        public StructureWithMortgageeBill() { }

        public StructureWithMortgageeBill(bool trackChanges, bool isIgnorePropertyChanged)
               : base(trackChanges, isIgnorePropertyChanged) { }

        public int? BarcodeNumber
        {
            get { return _barcodeNumber; }
            set { Set(ref _barcodeNumber, value); }
        }      

        public string MortgageCompanyName
        {
            get { return _mortgageCompanyName; }
            set { Set(ref _mortgageCompanyName, value); }
        }      

        public string PropertyAddress
        {
            get { return _propertyAddress; }
            set { Set(ref _propertyAddress, value); }
        }
      
        public int? StructureId
        {
            get { return _structureId; }
            set { Set(ref _structureId, value); }
        }
      
        public string LoanNumber
        {
            get { return _loanNumber; }
            set { Set(ref _loanNumber, value); }
        }        

        public double? AmountDue
        {
            get { return _amountDue; }
            set { Set(ref _amountDue, value); }
        }
    }
}
