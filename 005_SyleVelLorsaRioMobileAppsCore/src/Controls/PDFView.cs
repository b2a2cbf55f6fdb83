/*
 * Defines a MAUI view that holds PDF display settings as bindable properties and raises an event
 * when its web source changes. Each property setter returns early on an unchanged value, otherwise
 * stores it through SetValue and calls OnPropertyChanged. Any stored change to Source runs
 * OnSourceChanged, which queues SourceChanged on the view's dispatcher and passes the new source
 * in SourceChangedEventArgs.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Controls;

public class PDFView : View, IPDFView
{
        #region BindableProperties

        public static readonly BindableProperty UriProperty = BindableProperty.Create(
                nameof(Uri),
                typeof(string),
                typeof(PDFView),
                default(string),
                BindingMode.OneWay
                            );

        public string Uri
        {
                get => (string)GetValue(UriProperty);
                set
                {
                        // Ordinal comparison counts values that differ only in case, such as
                        // "a.pdf" and "A.pdf", as a change; two nulls compare equal and return
                        // early.
                        if (string.Equals(Uri, value, StringComparison.Ordinal))
                        {
                                return;
                        }

                        SetValue(UriProperty, value);
                        OnPropertyChanged();
                }
        }

        public static readonly BindableProperty IsHorizontalProperty = BindableProperty.Create(
                    nameof(IsHorizontal),
                    typeof(bool),
                    typeof(PDFView),
                    false,
                    BindingMode.OneWay
                            );

        public bool IsHorizontal
        {
                get => (bool)GetValue(IsHorizontalProperty);
                set
                {
                        if (IsHorizontal == value)
                        {
                                return;
                        }

                        SetValue(IsHorizontalProperty, value);
                        OnPropertyChanged();
                }
        }

        public static readonly BindableProperty ScrollToTopProperty = BindableProperty.Create(
            nameof(ScrollToTop),
            typeof(bool),
            typeof(PDFView),
            default(bool),
            BindingMode.OneWay
                    );

        /// <summary>
        /// Defaults to false; setting true twice in a row stores and notifies only once.
        /// </summary>
        public bool ScrollToTop
        {
                get => (bool)GetValue(ScrollToTopProperty);
                set
                {
                        if (ScrollToTop == value)
                        {
                                return;
                        }

                        SetValue(ScrollToTopProperty, value);
                        OnPropertyChanged();
                }
        }

        #endregion

        #region Properties

        public event EventHandler<SourceChangedEventArgs> SourceChanged;

        /// <summary>
        /// Registered below as the propertyChanged callback, so it runs on each stored change of
        /// Source, including bindings that bypass the setter. Dispatch queues the invoke on the
        /// view's dispatcher, and the null checks cover a bindable that is not a PDFView and a view
        /// with no subscribers.
        /// </summary>
        static void OnSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
                var view = bindable as PDFView;
                bindable.Dispatcher.Dispatch(() => view?.SourceChanged?.Invoke(view,
                        new SourceChangedEventArgs(newValue as WebViewSource)));
        }

        /// <summary>
        /// The default UrlWebViewSource is created once in the static initializer, so every PDFView
        /// that never sets Source shares that instance.
        /// </summary>
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(
                nameof(Source),
                typeof(WebViewSource),
                typeof(PDFView),
                defaultValue: new UrlWebViewSource { Url = "about:blank" },
                propertyChanged: OnSourceChanged);

        public WebViewSource Source
        {
                get => (WebViewSource)GetValue(SourceProperty);
                set
                {
                        // object.Equals treats two nulls as equal and otherwise defers to the
                        // source type's own equality.
                        if (Equals(Source, value))
                        {
                                return;
                        }

                        SetValue(SourceProperty, value);
                        OnPropertyChanged();
                }
        }

        #endregion
}

/// <summary>
/// Carries the new source to SourceChanged subscribers; the private setter keeps it read-only
/// outside this class.
/// </summary>
public class SourceChangedEventArgs(WebViewSource source) : EventArgs
{
        public WebViewSource Source { get; private set; } = source;
}
