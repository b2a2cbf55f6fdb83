/*
 * Holds a recreational vehicle's quote answers as a validatable model and converts them to and
 * from the RVVehicleData business entity. Every setter passes the new value and the property's
 * name to SetProperty, and it calls ValidateProperty only when SetProperty returns true. Only
 * Year, Type, Make, Model, Slides and Style carry [Required]; the remaining properties carry no
 * validation attributes in this class. FromBusinessEntity fills a model through the setters.
 * ToBusinessEntity builds a new RVVehicleData, mapping Address to the entity's GaragingAddress and
 * copying every other property under the same name.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Nada;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Models;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Shared.Client.Features.Quote.Vehicle
{
    /// <summary>
    /// The Recreation Vehicle data model.
    /// </summary>
    public class RVVehicleDataModel : ValidatableObject, IFromBusinessEntity<RVVehicleData, RVVehicleDataModel>, IToBusinessEntity<RVVehicleData>
    {
        #region Public Properties

        /// <summary>
        /// Year is a non-nullable int, so [Required] is met by any value, including the 0 a new
        /// model starts with.
        /// </summary>
        private int year;

        [Required]
        public int Year
        {
            get => year;
            set
            {
                if (SetProperty(ref year, value, nameof(Year)))
                {
                    ValidateProperty(value, nameof(Year));
                }
            }
        }

        private string type;

        [Required]
        public string Type
        {
            get => type;
            set
            {
                if (SetProperty(ref type, value, nameof(Type)))
                {
                    ValidateProperty(value, nameof(Type));
                }
            }
        }

        private string make;

        [Required]
        public string Make
        {
            get => make;
            set
            {
                if (SetProperty(ref make, value, nameof(Make)))
                {
                    ValidateProperty(value, nameof(Make));
                }
            }
        }

        private string model;

        [Required]
        public string Model
        {
            get => model;
            set
            {
                if (SetProperty(ref model, value, nameof(Model)))
                {
                    ValidateProperty(value, nameof(Model));
                }
            }
        }

        /// <summary>
        /// Slides is int? so that [Required] can reject an unset count. An explicit 0 is a value
        /// and passes.
        /// </summary>
        private int? slides;

        [Required]
        public int? Slides
        {
            get => slides;
            set
            {
                if (SetProperty(ref slides, value, nameof(Slides)))
                {
                    ValidateProperty(value, nameof(Slides));
                }
            }
        }

        private string style;

        [Required]
        public string Style
        {
            get => style;
            set
            {
                if (SetProperty(ref style, value, nameof(Style)))
                {
                    ValidateProperty(value, nameof(Style));
                }
            }
        }

        /// <summary>
        /// Address has no [Required], so null is accepted here. FromBusinessEntity fills it from
        /// the entity's GaragingAddress, and ToBusinessEntity writes it back there.
        /// </summary>
        private GaragingAddress address;

        public GaragingAddress Address
        {
            get => address;
            set
            {
                if (SetProperty(ref address, value, nameof(Address)))
                {
                    ValidateProperty(value, nameof(Address));
                }
            }
        }

        /// <summary>
        /// The setter passes nameof(IsTitledToLLC), so SetProperty and ValidateProperty receive the
        /// property's name rather than this field's name.
        /// </summary>
        private bool isTitledLLC;

        public bool IsTitledToLLC
        {
            get => isTitledLLC;
            set
            {
                if (SetProperty(ref isTitledLLC, value, nameof(IsTitledToLLC)))
                {
                    ValidateProperty(value, nameof(IsTitledToLLC));
                }
            }
        }

        private string ownership;

        public string Ownership
        {
            get => ownership;
            set
            {
                if (SetProperty(ref ownership, value, nameof(Ownership)))
                {
                    ValidateProperty(value, nameof(Ownership));
                }
            }
        }

        private string annualUsage;

        public string AnnualUsage
        {
            get => annualUsage;
            set
            {
                if (SetProperty(ref annualUsage, value, nameof(AnnualUsage)))
                {
                    ValidateProperty(value, nameof(AnnualUsage));
                }
            }
        }

        private string makeDescriptionManual;

        public string MakeDescriptionManual
        {
            get => makeDescriptionManual;
            set
            {
                if (SetProperty(ref makeDescriptionManual, value, nameof(MakeDescriptionManual)))
                {
                    ValidateProperty(value, nameof(MakeDescriptionManual));
                }
            }
        }

        private string modelManual;

        public string ModelManual
        {
            get => modelManual;
            set
            {
                if (SetProperty(ref modelManual, value, nameof(ModelManual)))
                {
                    ValidateProperty(value, nameof(ModelManual));
                }
            }
        }

        private string primaryUse;

        public string PrimaryUse
        {
            get => primaryUse;
            set
            {
                if (SetProperty(ref primaryUse, value, nameof(PrimaryUse)))
                {
                    ValidateProperty(value, nameof(PrimaryUse));
                }
            }
        }

        /// <summary>
        /// IsNotFound is copied unchanged in both directions. Nothing in this class branches on it
        /// or clears the manual make and model fields when it changes.
        /// </summary>
        private bool isNotFound;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is not found.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is not found; otherwise, <c>false</c>.
        /// </value>
        public bool IsNotFound
        {
            get => isNotFound;
            set
            {
                if (SetProperty(ref isNotFound, value, nameof(IsNotFound)))
                {
                    ValidateProperty(value, nameof(IsNotFound));
                }
            }
        }

        private string rvLength;

        public string RVLength
        {
            get => rvLength;
            set
            {
                if (SetProperty(ref rvLength, value, nameof(RVLength)))
                {
                    ValidateProperty(value, nameof(RVLength));
                }
            }
        }

        /// <summary>
        /// AverageValue is a double while OriginalCostNew is an int. Both are copied as they are,
        /// so a value such as 12345.67 reaches the entity without rounding.
        /// </summary>
        private double averageValue;

        public double AverageValue
        {
            get => averageValue;
            set
            {
                if (SetProperty(ref averageValue, value, nameof(AverageValue)))
                {
                    ValidateProperty(value, nameof(AverageValue));
                }
            }
        }

        private string antiTheft;

        public string AntiTheft
        {
            get => antiTheft;
            set
            {
                if (SetProperty(ref antiTheft, value, nameof(AntiTheft)))
                {
                    ValidateProperty(value, nameof(AntiTheft));
                }
            }
        }

        /// <summary>
        /// OriginalCostNew starts at 0 and, with no [Required] or range attribute, any int passes,
        /// including 0 and negative values.
        /// </summary>
        private int originalCostNew;

        public int OriginalCostNew
        {
            get => originalCostNew;
            set
            {
                if (SetProperty(ref originalCostNew, value, nameof(OriginalCostNew)))
                {
                    ValidateProperty(value, nameof(OriginalCostNew));
                }
            }
        }

        /// <summary>
        /// The VehicleDataServicesInfo object is assigned as a whole in both mappings. No member of
        /// it is read or changed in this class.
        /// </summary>
        private VehicleDataServicesInfo vehicleDataServicesInfo;

        /// <summary>
        /// Gets or sets the vehicle data services information.
        /// </summary>
        /// <value>
        /// The vehicle data services information.
        /// </value>
        public VehicleDataServicesInfo VehicleDataServicesInfo
        {
            get => vehicleDataServicesInfo;
            set
            {
                if (SetProperty(ref vehicleDataServicesInfo, value, nameof(VehicleDataServicesInfo)))
                {
                    ValidateProperty(value, nameof(VehicleDataServicesInfo));
                }
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Froms the business entity.
        /// </summary>
        /// <param name="businessEntity">The business entity.</param>
        /// <returns></returns>
        public static RVVehicleDataModel FromBusinessEntity(RVVehicleData businessEntity)
        {
            // The initializer assigns each property through its setter, so building a model from
            // an entity makes a ValidateProperty call for each value that SetProperty accepts. A
            // null entity throws a NullReferenceException at the first member read.
            return new RVVehicleDataModel
            {
                Year = businessEntity.Year,
                Make = businessEntity.Make,
                Model = businessEntity.Model,
                Type = businessEntity.Type,
                Slides = businessEntity.Slides,
                Style = businessEntity.Style,
                Address = businessEntity.GaragingAddress,
                IsTitledToLLC = businessEntity.IsTitledToLLC,
                IsNotFound = businessEntity.IsNotFound,
                AntiTheft = businessEntity.AntiTheft,
                AverageValue = businessEntity.AverageValue,
                AnnualUsage = businessEntity.AnnualUsage,
                Ownership = businessEntity.Ownership,
                PrimaryUse = businessEntity.PrimaryUse,
                RVLength = businessEntity.RVLength,
                MakeDescriptionManual = businessEntity.MakeDescriptionManual,
                ModelManual = businessEntity.ModelManual,
                OriginalCostNew = businessEntity.OriginalCostNew,
                VehicleDataServicesInfo = businessEntity.VehicleDataServicesInfo
            };
        }

        /// <summary>
        /// Toes the business entity.
        /// </summary>
        /// <returns></returns>
        public RVVehicleData ToBusinessEntity()
        {
            // The identifying fields go in the initializer, and the rest are assigned afterwards;
            // the result holds the same values whichever way
            // each one is set.
            var rvVehicleData = new RVVehicleData
            {
                Year = Year,
                Make = Make,
                Model = Model,
                Type = Type,
                Slides = Slides,
                Style = Style
            };

            // This is the one property whose name differs between the two types: the model's
            // Address is stored as the entity's GaragingAddress, mirroring the reverse mapping in
            // FromBusinessEntity.
            rvVehicleData.GaragingAddress = Address;
            rvVehicleData.IsTitledToLLC = IsTitledToLLC;
            rvVehicleData.IsNotFound = IsNotFound;
            rvVehicleData.AntiTheft = AntiTheft;
            rvVehicleData.AverageValue = AverageValue;
            rvVehicleData.AnnualUsage = AnnualUsage;
            rvVehicleData.Ownership = Ownership;
            rvVehicleData.PrimaryUse = PrimaryUse;
            rvVehicleData.RVLength = RVLength;
            rvVehicleData.MakeDescriptionManual = MakeDescriptionManual;
            rvVehicleData.ModelManual = ModelManual;
            rvVehicleData.OriginalCostNew = OriginalCostNew;
            rvVehicleData.VehicleDataServicesInfo = VehicleDataServicesInfo;

            // The entity is returned without any validation check, so a model with missing
            // required values still converts.
            return rvVehicleData;
        }

        #endregion Public Methods
    }
}
