/*
 * Adds a Done toolbar above the iOS keyboard for entries that look numeric: a Numeric keyboard,
 * text containing "$", or a placeholder containing "#", "XX" or "YY". Tapping Done dismisses the
 * keyboard and raises the entry's Completed event.
 */
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using UIKit;


namespace SyleVel.LorsaRio.MobileApps.Core.Platforms.iOS.Handlers
{
    class CustomEntryHandler : EntryHandler
    {
        private const string CurrencySymbol = "$";
        private const string MaskSymbolForNumber = "#";
        private const string MaskSymbolForNumberField = "XX";
        private const string MaskSymbolForZeroOrNumberField = "YY";

        protected override MauiTextField CreatePlatformView()
        {
            var nativeEntry = base.CreatePlatformView();
            var entry = base.VirtualView;

            var keyboardType = entry.Keyboard;

            // Checked once, when the platform view is created. A null Text compares as false, and
            // later changes to Keyboard, Text or Placeholder neither add nor remove the toolbar.
            if (keyboardType == Keyboard.Numeric || 
                entry.Text?.IndexOf(CurrencySymbol) >= 0 || 
                IsPlaceholderMaskNumeric(entry.Placeholder ?? string.Empty))
            {
                var customToolbar = new MauiDoneAccessoryView();
                customToolbar.SetDataContext(this);
                customToolbar.SetDoneClicked(OnDoneClicked);
                nativeEntry.InputAccessoryView = customToolbar;
            }
            return nativeEntry;
        }
        /// <summary>
        /// The sender is the data context set on the toolbar, which is this handler.
        /// </summary>
        private static void OnDoneClicked(object sender)
        {
            if (sender is IEntryHandler entryHandler)
            {
                entryHandler.PlatformView.ResignFirstResponder();
                entryHandler.VirtualView.Completed();
            }
        }

        /// <summary>
        /// For example, "(###) ###-####" and "XX/YY" both count as numeric, while an empty
        /// placeholder does not.
        /// </summary>
        private static bool IsPlaceholderMaskNumeric(string mask)
        {
            return mask.IndexOf(MaskSymbolForNumber) >= 0 ||
                   mask.IndexOf(MaskSymbolForNumberField) >= 0 ||
                   mask.IndexOf(MaskSymbolForZeroOrNumberField) >= 0;
        }
    }
}
