/*
 * A MAUI control that turns a bound collection of policies into summary text and visibility flags
 * for vehicles, watercraft, drivers and properties, and for some brands picks a product icon and
 * description. Everything starts in HandleBindingContextProperty, which runs on each
 * binding-context change. AssignVehicleTypeIcon is fire-and-forget async, so the icon and
 * description can arrive after the counts are set. HasMultipleVehicleType reads the same binding
 * context each time it is read. Service<T> caches resolved services per control instance.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI.Fody.Helpers;
using System.Collections.ObjectModel;
using Microsoft.Extensions.DependencyInjection;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

public partial class PolicyListViewControl : StackLayout
{
    /// <summary>
    /// Bindable command with a null default and two-way binding, exposed through the ClickCommand
    /// wrapper below.
    /// </summary>
    public static readonly BindableProperty ClickCommandProperty = BindableProperty.Create(nameof(ClickCommand), typeof(ICommand), typeof(PolicyListViewControl), null, BindingMode.TwoWay);

    [Reactive]
    public string VehiclesNumber{ get; set; }

    [Reactive]
    public string WatercraftNumber{ get; set; }

    [Reactive]
    public string DriversNumber{ get; set; }

    [Reactive]
    public string PropertiesNumber{ get; set; }

    [Reactive]
    public List<DriverModel> Drivers{ get; set; }

    [Reactive]
    public bool ShowDriverSection{ get; set; }

    [Reactive]
    public bool ShowVehiclesSection{ get; set; }

    [Reactive]
    public bool ShowPropertiesSection{ get; set; }

    [Reactive]
    public bool ShowWatercraftSection{ get; set; }

    [Reactive]
    public ImageSource IconSource{ get; set; }

    [Reactive]
    public string ProductDescription{ get; set; }

    [Reactive]
    public bool HasMultipleVehicle {get; set;}

    /// <summary>
    /// Computed on every read, with no backing value. It returns false for brands other than
    /// JALTARIX and BelmeTo, and also returns false if the helper throws.
    /// </summary>
    [Reactive]
    public bool HasMultipleVehicleType
    {
        get
        {
            try
            {
                // NOTE: This allows for auto adjusting the chevron depending on the Brand.
                if (!App.IsBrandJALTARIX && !App.IsBrandBelmeTo)
                    return false;

                bool HasMultipeVehicles = PolicyHelpers.HasMultipleVehicleTypes(BindingContext as ObservableCollection<PolicyModel>);

                return HasMultipeVehicles;
            }
            catch
            {
                return false;
            }
        }
    }

    public ICommand ClickCommand
    {
        get => (ICommand)GetValue(ClickCommandProperty);

        set
        {
            // Skipping an equal value avoids a redundant SetValue and an extra change
            // notification.
            if (Equals(ClickCommand, value))
            {
                return;
            }

            SetValue(ClickCommandProperty, value);
            OnPropertyChanged(nameof(ClickCommand));
        }
    }


    /// <summary>
    /// Cache for Service&lt;T&gt;, keyed by the full type name string.
    /// </summary>
    private readonly Dictionary<string,object> _services = new ();

    public PolicyListViewControl()
    {
	    InitializeComponent();
        // The handler runs on every later context change, so all derived values are recomputed
        // each time.
        BindingContextChanged += HandleBindingContextProperty;
	}

   void HandleBindingContextProperty(object sender, EventArgs e)
    { 
        // A null context leaves every previously derived value unchanged.
        if(BindingContext != null)
        {
            ObservableCollection<PolicyModel> PolicyCollection = BindingContext as ObservableCollection<PolicyModel>;
            // JALTARIX360 gets an icon here, but HasMultipleVehicleType always reports false for
            // it, so it never switches to ClaimsIcon.
            if(App.IsBrandJALTARIX || App.IsBrandJALTARIX360 || App.IsBrandBelmeTo)
                AssignVehicleTypeIcon(PolicyCollection);

            // Only the first element is null-checked; null items later in the list are skipped by
            // the c?. filters.
            bool hasValidPolicy = PolicyCollection is not null && PolicyCollection.Count > 0 && PolicyCollection[0] is not null;
            // Drivers are summed across all policies. For example, policies with 2 and 1 drivers
            // give 3, shown as "3 " plus the plural driver text.
            int? driverCount = !hasValidPolicy ? 0 : PolicyCollection?.Where(c => c?.Drivers != null).SelectMany(c => c.Drivers)?.ToList()?.Count;

            List<VehicleModel> vehicles = new();
            // The same flattened vehicle list is split by two filters: this one gives the vehicle
            // count and the one below gives the watercraft count.
            if(hasValidPolicy)
                vehicles = PolicyCollection?.Where(c => c?.Vehicles != null).SelectMany(c => c.Vehicles)?.ToList()?.FilterWatercraftVehicles();

            int? vehiclesCount = vehicles?.Count;
            // A null count compares false, and 0 or 1 is not greater than 1, so both use the
            // singular text, e.g. "0 " plus PolicyListVehicle.
            string vehiclesText = vehiclesCount > 1 ? AppResources.PolicyListVehicles : AppResources.PolicyListVehicle;
            VehiclesNumber = $"{vehiclesCount} {vehiclesText}";

            List<VehicleModel> watercrafts = new();
            if(hasValidPolicy)
                watercrafts = PolicyCollection?.Where(c => c?.Vehicles != null).SelectMany(c => c.Vehicles)?.ToList()?.FilterOtherVehicles();

            int? watercraftCount = watercrafts?.Count;
            string watercraftText = watercraftCount > 1 ? AppResources.PolicyListWatercrafts : AppResources.PolicyListWatercraft;
            WatercraftNumber = $"{watercraftCount} {watercraftText}";

            string driversText = driverCount > 1 ? AppResources.PolicyListDrivers : AppResources.PolicyListDriver;
            DriversNumber = $"{driverCount} {driversText}";

            ShowVehiclesSection = vehiclesCount > 0;
            ShowDriverSection = driverCount > 0;
            // Watercraft is only shown for the Encompass brand, whatever the count.
            ShowWatercraftSection = watercraftCount > 0 && App.IsBrandEncompass;

            // When the first policy's product parses to HO, the driver section is hidden even if
            // drivers were counted.
            if(System.Enum.TryParse(PolicyCollection?.FirstOrDefault()?.Product, out PolicyProducts prodType))
                if(prodType == PolicyProducts.HO)
                    ShowDriverSection = false;

            // Property text and visibility are only set when the first policy is a household
            // policy; otherwise they keep their earlier values.
            if(PolicyCollection?.FirstOrDefault() is HouseholdPolicyModel houseMdl)
            {
                int? propertyCounts = houseMdl?.Properties?.Count;
                string propertyText = propertyCounts > 1 ? AppResources.PolicyListProperties : AppResources.PolicyListProperty;
                PropertiesNumber = $"{propertyCounts} {propertyText}";
                ShowPropertiesSection = propertyCounts > 0;
            }
        }
    }

    /// <summary>
    /// Resolves each service type at most once per instance. A null result is cached too, because
    /// the key is added either way.
    /// </summary>
    protected T Service<T>() where T : class
    {
        var key = typeof(T).ToString();
        if (!_services.ContainsKey(key))
        {
            _services.Add(key, App.Services.GetService<T>());
        }

        return (T)_services[key];
    }

    /// <summary>
    /// As async void, this method's exceptions never reach the caller. Everything after the feature
    /// check runs once that await completes.
    /// </summary>
    async void AssignVehicleTypeIcon(ObservableCollection<PolicyModel> PolicyCollection)
    {
        List<string> iconTypesDetected = new List<string>();
        bool hasValidPolicy = PolicyCollection is not null && PolicyCollection.Count > 0 && PolicyCollection[0] is not null;
        bool isComerciaPolicy = false;
        bool isEnableCommercial = await Service<Interfaces.IFeatureChecker>()
                                        .IsEnabledAsync("EnableCVPolicy");
        if(hasValidPolicy)
        {
            // Distinct icon types are collected in policy order. A CV policy with the feature
            // enabled stops the loop at once.
            foreach (PolicyModel PolicyMdl in PolicyCollection.Where(c => c != null))
            {
                string IconType = GetIconType(PolicyMdl);
                if (!string.IsNullOrEmpty(IconType) && !iconTypesDetected.Contains(IconType))
                    iconTypesDetected.Add(IconType);

                if(PolicyMdl.Product.Equals("CV") && isEnableCommercial){
                    isComerciaPolicy = true;
                    break;
                }
            }
        }

        // The first detected type wins. For example, an MC policy followed by a plain PPA policy
        // gives "MotorcycleIcon".
        string iconType = iconTypesDetected.Count > 0 ? iconTypesDetected[0] : "PersonalAutoIcon";
        bool isMultipleVehicle = HasMultipleVehicleType;
        
        // A commercial policy keeps its detected icon. Otherwise, multiple vehicle types switch
        // JALTARIX and BelmeTo to ClaimsIcon.
        if(!isComerciaPolicy){
            if (isMultipleVehicle && App.IsBrandJALTARIX)
            {
                iconType = "ClaimsIcon";
            }
            else if (isMultipleVehicle && App.IsBrandBelmeTo)
            {
                iconType = "ClaimsIcon";
                // Only the BelmeTo branch sets HasMultipleVehicle, which hides the image and shows
                // the font glyph in the XAML; JALTARIX only swaps the image resource.
                HasMultipleVehicle = isMultipleVehicle;
            } 
        }

        
        // ClaimsIcon has no case in the switch, so its description is just "Policy #".
        ProductDescription = GetProductDescriptionFromIconType(iconType);

        // If the key is not in the application resources, resourceValue is null and IconSource
        // becomes null.
        Application.Current.Resources.TryGetValue(iconType, out var resourceValue);
        IconSource = (ImageSource)resourceValue;
    }

    /// <summary>
    /// The order of checks matters: product codes are tested first, then a PPA subproduct
    /// containing RV, then the policy's non-removed vehicles. HO is not mapped to HomeIcon for
    /// BelmeTo, so it falls through to the vehicle checks.
    /// </summary>
    string GetIconType(PolicyModel PolicyMdl)
    {
        if (PolicyMdl.Product == "MC")
            return "MotorcycleIcon";
        else if (PolicyMdl.Product == "CV")
            return "CommercialVehicleIcon";
        else if (PolicyMdl.Product == "HO" && !App.IsBrandBelmeTo)
            return "HomeIcon";
        else if (PolicyMdl.Product == "PPA" && PolicyMdl.SubProduct.Contains("RV", StringComparison.OrdinalIgnoreCase))
            return "RecreationalVehicleIcon";

        string[] rvTypes = Shared.Client.Core.Constants.RecreationalVehicleProducts;

        // Matches when any non-removed vehicle's Type appears in the shared recreational product
        // list.
        if (PolicyMdl.Vehicles?.Where(a => !a.IsRemoved).Any(a => rvTypes.Contains(a.Type)) == true)
            return "RecreationalVehicleIcon";

        return "PersonalAutoIcon";
    }

    /// <summary>
    /// Each case ends with a space so the suffix reads naturally, e.g. "MotorcycleIcon" gives
    /// "Motorcycle Policy #".
    /// </summary>
    string GetProductDescriptionFromIconType(string IconType)
    {
        string strProductDesc = string.Empty;

        switch (IconType)
        {
            case "PersonalAutoIcon":
                strProductDesc = "Auto ";
                break;

            case "MotorcycleIcon":
                strProductDesc = "Motorcycle ";
                break;

            case "CommercialVehicleIcon":
                strProductDesc = "Commerical Vehicle ";
                break;

            case "HomeIcon":
                strProductDesc = "Home ";
                break;

            case "RecreationalVehicleIcon":
                // The recreational icon is labelled differently depending on the brand.
                if (App.IsBrandJALTARIX || App.IsBrandBelmeTo)
                    strProductDesc = "Recreational Vehicle ";
                else
                    strProductDesc = "Package ";
                break;
        }

        strProductDesc += "Policy #";
        return strProductDesc;
    }
}
