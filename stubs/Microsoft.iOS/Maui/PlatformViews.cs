// Stand-in for MAUI's iOS-only platform views and the iOS build of EntryHandler, whose platform
// view is a MauiTextField (Microsoft.Maui on net10.0-ios). MAUI's net10.0 EntryHandler has an
// object platform view, so the app points the names EntryHandler and IEntryHandler at the two
// types in IosHost through global using aliases.
using System;
using UIKit;

namespace Microsoft.Maui.Platform
{
    public class MauiTextField : UITextField { }

    /// <summary>The keyboard's Done bar: it keeps the data context and the Done callback it is given.</summary>
    public class MauiDoneAccessoryView : UIToolbar
    {
        object _dataContext;
        Action<object> _doneClicked;

        public void SetDataContext(object dataContext) => _dataContext = dataContext;
        public void SetDoneClicked(Action<object> value) => _doneClicked = value;
    }
}

namespace IosHost
{
    using Microsoft.Maui.Platform;

    public interface IEntryHandler : Microsoft.Maui.Handlers.IEntryHandler
    {
        new MauiTextField PlatformView { get; }
    }

    public class EntryHandler : Microsoft.Maui.Handlers.EntryHandler, IEntryHandler
    {
        protected override MauiTextField CreatePlatformView() => new();
        MauiTextField IEntryHandler.PlatformView => (MauiTextField)((Microsoft.Maui.IElementHandler)this).PlatformView;
    }
}
