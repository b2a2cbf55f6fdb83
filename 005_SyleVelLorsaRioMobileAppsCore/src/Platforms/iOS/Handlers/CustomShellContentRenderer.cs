/*
 * Replaces each Shell section renderer with one that disables the iOS edge-swipe back gesture
 * inside Shell sections.
 */
using Microsoft.Maui.Controls.Handlers.Compatibility;
using Microsoft.Maui.Controls.Platform.Compatibility;

namespace SyleVel.LorsaRio.MobileApps.Core.Platforms.iOS.Handlers;

public class CustomShellRenderer : ShellRenderer
{
    protected override IShellSectionRenderer CreateShellSectionRenderer(ShellSection shellSection) =>
        new CustomSectionRenderer(this);
}

public class CustomSectionRenderer : ShellSectionRenderer
{
    public CustomSectionRenderer(IShellContext context) : base(context)
    { }
    public override void ViewDidLoad()
    {
        base.ViewDidLoad();

        // Set after base.ViewDidLoad, once the navigation controller's gesture recognizer exists.
        InteractivePopGestureRecognizer.Enabled = false;
    }
}
