/*
 * Holds a change-tracked vehicle description: category, make, model, style and an optional year.
 * Every property is stored through Set. The two-argument constructor only forwards its tracking
 * flags to the base.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Routing
{
    public class Vehicle : ChangeTrackingRoot
    {
        #region Variables

        private string _category;
        private string _model;
        private string _make;
        private int? _year;
		private string _style;
		#endregion Variables

		#region Constructors

		public Vehicle() : base() { }

        public Vehicle(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }
        #endregion Constructors

        #region Properties

        public string Category { get => _category; set => Set(ref _category, value); }

        public string Model { get => _model; set => Set(ref _model, value); }

        public string Make { get => _make; set => Set(ref _make, value); }

        /// <summary>
        /// Nullable, so a vehicle with an unknown year holds null rather than 0.
        /// </summary>
        public int? Year { get => _year; set => Set(ref _year, value); }

		public string Style { get => _style; set => Set(ref _style, value); }

		#endregion Properties
	}
}
