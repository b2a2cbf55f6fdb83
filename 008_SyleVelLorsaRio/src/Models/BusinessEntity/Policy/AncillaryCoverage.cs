
/*
 * Holds one ancillary coverage line with status, limit and description, all kept as strings and
 * written through the inherited Set helper. It has no nested objects.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Policy
{
    public class AncillaryCoverage : ChangeTrackingRoot
    {        
        private string _status;
        private string _limit;
        private string _description;

        /// <summary>
        /// This is used to create a new instance of AncillaryCoverage
        /// </summary>
        public AncillaryCoverage()
        {
        }
        public AncillaryCoverage(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) 
        {
        }
        public string Status
        {
            get => _status;
            set => Set(ref _status, value);
        }
        /// <summary>
        /// Limit is a string rather than a number, so any arithmetic on it needs parsing by the
        /// caller.
        /// </summary>
        public string Limit
        {
            get => _limit;
            set => Set(ref _limit, value);
        }
        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }
    }
}
