/*
 * Describes one rollout row for an application in a state: plan code, product, description, an
 * active flag and an integer RateManual. Every property stores into its private field only through
 * the inherited Set helper, so code that needs the base class to observe a change must go through
 * the properties, not the fields.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.AppUtility
{
    public class AppStateRolloutDetail : ChangeTrackingRoot
    {
        public AppStateRolloutDetail() : base() { }

        public AppStateRolloutDetail(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        private string _appName;
        private string _state;
        private string _description;
        private string _planCode;
        private string _product;
        private bool _isActive;
        /// <summary>
        /// Defaults to zero until assigned, and the code puts no range on it.
        /// </summary>
        private int _rateManual;

        public string AppName
        {
            get
            {
                return _appName;
            }
            set
            {
                Set(ref _appName, value);
            }
        }

        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                Set(ref _state, value);
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                Set(ref _description, value);
            }
        }

        public string PlanCode
        {
            get
            {
                return _planCode;
            }
            set
            {
                Set(ref _planCode, value);
            }
        }

        public string Product
        {
            get
            {
                return _product;
            }
            set
            {
                Set(ref _product, value);
            }
        }

        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                Set(ref _isActive, value);
            }
        }

        /// <summary>
        /// The expression-bodied form of the same get and Set pattern the other properties use.
        /// </summary>
        public int RateManual
        {
            get => _rateManual;
            set => Set(ref _rateManual, value);
        }
    }
}
