using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Controls;


namespace SyleVel.LorsaRio.MobileApps.Core.Controls
{
    /// <summary>
    /// A MAUI view contract for showing a PDF through a web view source.
    /// </summary>
    public interface IPDFView : IView
    {

        /// <summary>
        /// Raised when the PDF source changes.
        /// </summary>
        event EventHandler<SourceChangedEventArgs> SourceChanged;

        //
        // Summary:
        //     Gets or sets URI for the PDF module.
        //
        // Value:
        //     Returns Source URI.
        WebViewSource Source { get; set; }

        /// <summary>
        /// A plain string alongside Source. Nothing here keeps the two in step.
        /// </summary>
        string Uri { get; set; }
        bool IsHorizontal { get; set; }
    }
}
