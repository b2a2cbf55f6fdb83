// ReSharper disable once CheckNamespace
namespace SyleVel.Standard.Models.VendorData;

/// <summary>
/// Represents a vehicle history report for a specific vehicle.
/// </summary>
/// <remarks>
/// Inherits from the <see cref="ChangeTrackingRoot"/> class to support automatic tracking of change
/// to the property values.
/// </remarks>
[Serializable]
public class VehicleHistoryReport : ChangeTrackingRoot
{
    private int _id;
    private bool _isBrandedTitle;
    private bool _isMajorAccident;
    private bool _isMinorAccident;
    private DateTime _lastBrandedTitleDate;
    private DateTime _lastCPODate;
    private DateTime _lastLeaseDate;
    private int _lastOdomRead;
    private DateTime _lastOdomReadDate;
    /// <summary>
    /// Each DateTime field holds DateTime.MinValue until the report supplies a date.
    /// </summary>
    private DateTime _lastOdomRollbackDate;
    private DateTime _lastOtherDamageDate;
    private DateTime _lastSevereDamageDate;
    private DateTime _lastTitleDate;
    private int _numberOfTitles;
    private string _source;
    private int _titleDuration;
    private int _vehicleId;
    private DateTime _vinSubmitDate;

    /// <summary>
    /// Initializes a new instance of the <see cref="VehicleHistoryReport"/> class.
    /// </summary>
    public VehicleHistoryReport() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="VehicleHistoryReport"/> class.
    /// </summary>
    /// <param name="trackChanges">
    /// Indicates whether this object tracks changes to its property values.
    /// </param>
    /// <param name="isIgnorePropertyChanged">
    /// Indicates whether or not to ignore changed bubbles from any properties defined within the
    /// IgnorePropertyChangesForAttribute.
    /// </param>
    public VehicleHistoryReport(bool trackChanges, bool isIgnorePropertyChanged) 
        : base(trackChanges, isIgnorePropertyChanged) { }

    /// <summary>
    /// Gets or sets the id for the report.
    /// </summary>
    public int Id
    {
        get => _id;
        // As with every property here, Set with true records the assignment in change tracking.
        set => Set(ref _id, value, true);
    }

    /// <summary>
    /// Gets or sets a value indicating whether the vehicle has a branded title.
    /// </summary>
    public bool IsBrandedTitle
    {
        get => _isBrandedTitle;
        set => Set(ref _isBrandedTitle, value, true);
    }

    /// <summary>
    /// Gets or sets a value indicating whether the vehicle has a major accident.
    /// </summary>
    public bool IsMajorAccident
    {
        get => _isMajorAccident;
        set => Set(ref _isMajorAccident, value, true);
    }

    /// <summary>
    /// Gets or sets a value indicating whether the vehicle has a minor accident.
    /// </summary>
    public bool IsMinorAccident
    {
        get => _isMinorAccident;
        set => Set(ref _isMinorAccident, value, true);
    }

    /// <summary>
    /// Gets or sets the last branded title date for the vehicle.
    /// </summary>
    public DateTime LastBrandedTitleDate
    {
        get => _lastBrandedTitleDate;
        set => Set(ref _lastBrandedTitleDate, value, true);
    }

    /// <summary>
    /// Gets or sets the last certified pre-owned vehicle date for the vehicle.
    /// </summary>
    public DateTime LastCPODate
    {
        get => _lastCPODate;
        set => Set(ref _lastCPODate, value, true);
    }

    /// <summary>
    /// Gets or sets the last lease date for the vehicle.
    /// </summary>
    public DateTime LastLeaseDate
    {
        get => _lastLeaseDate;
        set => Set(ref _lastLeaseDate, value, true);
    }

    /// <summary>
    /// Gets or sets the last odometer read for the vehicle.
    /// </summary>
    public int LastOdomRead
    {
        get => _lastOdomRead;
        // An odometer reading with no vendor value stays zero.
        set => Set(ref _lastOdomRead, value, true);
    }

    /// <summary>
    /// Gets or sets the last odometer read date for the vehicle.
    /// </summary>
    public DateTime LastOdomReadDate
    {
        get => _lastOdomReadDate;
        set => Set(ref _lastOdomReadDate, value, true);
    }

    /// <summary>
    /// Gets or sets the last odometer rollback date for the vehicle.
    /// </summary>
    public DateTime LastOdomRollbackDate
    {
        get => _lastOdomRollbackDate;
        set => Set(ref _lastOdomRollbackDate, value, true);
    }

    /// <summary>
    /// Gets or sets the last other damage date for the vehicle.
    /// </summary>
    public DateTime LastOtherDamageDate
    {
        get => _lastOtherDamageDate;
        set => Set(ref _lastOtherDamageDate, value, true);
    }

    /// <summary>
    /// Gets or sets the last severe damage date for the vehicle.
    /// </summary>
    public DateTime LastSevereDamageDate
    {
        get => _lastSevereDamageDate;
        set => Set(ref _lastSevereDamageDate, value, true);
    }

    /// <summary>
    /// Gets or sets the last title date for the vehicle.
    /// </summary>
    public DateTime LastTitleDate
    {
        get => _lastTitleDate;
        set => Set(ref _lastTitleDate, value, true);
    }

    /// <summary>
    /// Gets or sets the number of titles for the vehicle.
    /// </summary>
    public int NumberOfTitles
    {
        get => _numberOfTitles;
        // Zero means no titles were reported or the field was never set.
        set => Set(ref _numberOfTitles, value, true);
    }

    /// <summary>
    /// Gets or sets the source state for the vehicle report.
    /// </summary>
    public string Source
    {
        get => _source;
        // Source is free text; no format is enforced.
        set => Set(ref _source, value, true);
    }

    /// <summary>
    /// Gets or sets the title duration for the vehicle.
    /// </summary>
    public int TitleDuration
    {
        get => _titleDuration;
        // TitleDuration is a raw number whose unit is not fixed by this class.
        set => Set(ref _titleDuration, value, true);
    }

    /// <summary>
    /// Gets or sets the vehicle id on the vendors side to connect the order to.
    /// </summary>
    public int VehicleId
    {
        get => _vehicleId;
        // VehicleId is the vendor's key, separate from the report's own Id.
        set => Set(ref _vehicleId, value, true);
    }

    /// <summary>
    /// Gets or sets the VIN submission date for the vehicle report.
    /// </summary>
    public DateTime VinSubmitDate
    {
        get => _vinSubmitDate;
        set => Set(ref _vinSubmitDate, value, true);
    }
}
