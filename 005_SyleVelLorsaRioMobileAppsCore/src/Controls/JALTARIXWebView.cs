/*
 * A WebView subclass that adds nothing to its base behaviour.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

public class ARSWebView : WebView
{
}
