/*
 * Builds a card for one driver license item: a styled frame holding a name label and a license
 * line, all bound by property name to whatever binding context the card receives.
 */
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Policies.Coverages;

public partial class OtherCoveragesView : BasePage<OtherCoveragesViewModel>
{
	private sealed partial class DriverLicenseTemplate
	{
		internal object LoadDataTemplate()
		{
			var card = new Frame();
			// Dynamic resources look the style up by key at runtime, so the card follows later
			// changes to that resource.
			card.SetDynamicResource(VisualElement.StyleProperty, "Sectionframe");

			var stack = new StackLayout { Spacing = 2d };

			var nameLabel = new Label();
			nameLabel.SetDynamicResource(VisualElement.StyleProperty, "ParagraphLabel");
			// No binding source is set, so every path resolves against the inherited binding
			// context.
			nameLabel.SetBinding(Label.TextProperty, "Name");
			stack.Children.Add(nameLabel);

			var licenseLabel = new Label();
			licenseLabel.SetDynamicResource(VisualElement.StyleProperty, "ParagraphLabel");

			var stateSpan = new Span();
			stateSpan.SetBinding(Span.TextProperty, "State");

			// With State "TX" and Number "123", the three spans read "TX: DL# 123".
			var separatorSpan = new Span { Text = ": DL# " };

			var numberSpan = new Span();
			numberSpan.SetBinding(Span.TextProperty, "Number");

			var formatted = new FormattedString();
			formatted.Spans.Add(stateSpan);
			formatted.Spans.Add(separatorSpan);
			formatted.Spans.Add(numberSpan);
			licenseLabel.FormattedText = formatted;
			stack.Children.Add(licenseLabel);

			card.Content = stack;
			return card;
		}
	}
}
