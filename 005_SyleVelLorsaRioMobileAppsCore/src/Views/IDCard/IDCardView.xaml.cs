/*
 * Builds the ID card page from its markup, then binds it to the view model handed to its
 * constructor.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Views.IDCard;

using SyleVel.LorsaRio.MobileApps.Core.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;

public partial class IDCardView : BasePage<ViewModels.IDCard.IDCardViewModel>
{
	public IDCardView(ViewModels.IDCard.IDCardViewModel vm) : base()
	{
		InitializeComponent();
		this.BindingContext = vm;
	}
}
