/*
 * One filter entry with thirteen nullable string properties, each assigned through the inherited
 * Set with true as its third argument. Every field therefore follows the same change-tracking
 * path. Unlike the response types, it has no list fields and makes no SetDirty calls.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.TheHub.Response;

public class FilterDetail : ChangeTrackingRoot
{
	/// <summary>
	/// Backing fields start null; nothing here gives them a default.
	/// </summary>
	private string? _filter_Type;
	private string? _filter_ID;
	private string? _filter_ID2;
	private string? _filter_Name;
	private string? _filter_Description;
	private string? _filter_Path;
	private string? _brand_Cond;
	private string? _division_Cond;
	private string? _state_Cond;
	private string? _product_Cond;
	private string? _comm_Product_Cond;
	private string? _que_Product_Cond;
	private string? _und_Product_Cond;

	public FilterDetail() { }

	/// <summary>
	/// Forwards trackChanges and isIgnorePropertyChanged unchanged to ChangeTrackingRoot; the
	/// parameterless constructor calls the base parameterless one.
	/// </summary>
	public FilterDetail(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged){
	}
	/// <summary>
	/// Filter_Type is a string here, whereas SaveDeleteAssociationRequest sends Input_Filter_Type
	/// as an int.
	/// </summary>
	public string? Filter_Type
	{
		get => _filter_Type;

		set => Set(ref _filter_Type, value, true, nameof(Filter_Type));
	}

	public string? Filter_ID
	{
		get => _filter_ID;

		set => Set(ref _filter_ID, value, true, nameof(Filter_ID));
	}

	public string? Filter_ID2
	{
		get => _filter_ID2;

		set => Set(ref _filter_ID2, value, true, nameof(Filter_ID2));
	}

	public string? Filter_Name
	{
		get => _filter_Name;

		set => Set(ref _filter_Name, value, true, nameof(Filter_Name));
	}

	public string? Filter_Description
	{
		get => _filter_Description;

		set => Set(ref _filter_Description, value, true, nameof(Filter_Description));
	}

	public string? Filter_Path
	{
		get => _filter_Path;

		set => Set(ref _filter_Path, value, true, nameof(Filter_Path));
	}

	/// <summary>
	/// Each Cond property follows the same field-plus-Set pattern, so adding one needs both a
	/// backing field and a property that passes its own nameof name.
	/// </summary>
	public string? Brand_Cond
	{
		get => _brand_Cond;

		set => Set(ref _brand_Cond, value, true, nameof(Brand_Cond));
	}

	public string? Division_Cond
	{
		get => _division_Cond;

		set => Set(ref _division_Cond, value, true, nameof(Division_Cond));
	}

	public string? State_Cond
	{
		get => _state_Cond;

		set => Set(ref _state_Cond, value, true, nameof(State_Cond));
	}

	public string? Product_Cond
	{
		get => _product_Cond;

		set => Set(ref _product_Cond, value, true, nameof(Product_Cond));
	}

	public string? Comm_Product_Cond
	{
		get => _comm_Product_Cond;

		set => Set(ref _comm_Product_Cond, value, true, nameof(Comm_Product_Cond));
	}

	public string? Que_Product_Cond
	{
		get => _que_Product_Cond;

		set => Set(ref _que_Product_Cond, value, true, nameof(Que_Product_Cond));
	}

	public string? Und_Product_Cond
	{
		get => _und_Product_Cond;

		set => Set(ref _und_Product_Cond, value, true, nameof(Und_Product_Cond));
	}
}
