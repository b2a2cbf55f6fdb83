namespace SyleVel.Standard.Models.Api.Incidents
{
	/// <summary>
	/// Class IncidentInformationItem.
	/// </summary>
	public class IncidentInformationItem
	{
		/// <summary>
		/// Gets the VioDatetype.
		/// </summary>
		/// <value>
		/// The type of the vio date.
		/// </value>
		public string ViolDateType { get; set; }

		/// <summary>
		/// Gets the NCAttributeCode.
		/// </summary>
		/// <value>
		/// The attribute code.
		/// </value>
		public string AttributeCode { get; set; }

		/// <summary>
		/// Gets the NUVID.
		/// </summary>
		/// <value>
		/// The vio group.
		/// </value>
		public string ViolGroup { get; set; }

		/// <summary>
		/// Gets Driver Level.
		/// </summary>
		/// <value>
		///   The required driver level short.
		/// </value>
		public string RequiredDriverLevelShort { get; set; }

		/// <summary>
		/// Gets the min months active.
		/// </summary>
		/// <value>
		/// The minimum months effective.
		/// </value>
		public int MinMonthsEffective { get; set; }

		/// <summary>
		/// Gets the max months active.
		/// </summary>
		/// <value>
		/// The maximum months effective.
		/// </value>
		public int MaxMonthsEffective { get; set; }

		/// <summary>
		/// Gets the points.
		/// </summary>
		/// <value>
		/// The single incident points.
		/// </value>
		public int SingleIncidentPoints { get; set; }

		/// <summary>
		/// Gets the occurrence minimum.
		/// </summary>
		/// <value>
		/// The occurrence minimum.
		/// </value>
		public int OccurrenceMin { get; set; }

		/// <summary>
		/// Gets the occurrence maximum.
		/// </summary>
		/// <value>
		/// The occurrence maximum.
		/// </value>
		public int OccurrenceMax { get; set; }

		/// <summary>
		/// Gets the points.
		/// </summary>
		/// <value>
		/// The points.
		/// </value>
		public int Points { get; set; }

		/// <summary>
		/// Gets the driver incident hierarchy level.
		/// </summary>
		/// <value>
		/// The driver incident hierarchy level.
		/// </value>
		public int DriverIncidentHierarchyLevel { get; set; }

		/// <summary>
		/// Gets the chargeable months.
		/// </summary>
		/// <value>
		/// The chargeable months.
		/// </value>
		public int ChargeableMonths { get; set; }

		/// <summary>
		/// Gets the retention months.
		/// </summary>
		/// <value>
		/// The retention months.
		/// </value>
		public string RetentionMonths { get; set; }

		/// <summary>
		/// Gets the comp loss indicator field.
		/// </summary>
		/// <value>
		/// The comp loss indicator field.
		/// </value>
		public string CompLossIndicatorField { get; set; }

		/// <summary>
		/// Gets the attribute type.
		/// </summary>
		/// <value>
		/// The attribute type.
		/// </value>
		public string AttributeType { get; set; }

		/// <summary>
		/// Gets the cad mv points.
		/// </summary>
		/// <value>
		/// The cad mv points.
		/// </value>
		public int CADMVPoints { get; set; }

		/// <summary>
		/// Gets the category.
		/// </summary>
		/// <value>
		/// The category.
		/// </value>
		public string Category { get; set; }

		/// <summary>
		/// Gets the display order.
		/// </summary>
		/// <value>
		/// The display order.
		/// </value>
		public int DisplayOrder { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance is for rules.
		/// </summary>
		/// <value><c>true</c> if this instance is for rules; otherwise, <c>false</c>.</value>
		public bool NCIsForRules { get; set; }
	}
}
