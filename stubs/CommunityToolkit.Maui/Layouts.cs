// Stand-in for CommunityToolkit.Maui.Layouts' StateContainer and StateView: a layout shows, in
// place of its own children, the state views whose StateKey equals its CurrentState; with no
// matching state view it shows its own children again.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Layouts
{
    public class StateView : VerticalStackLayout
    {
        public static readonly BindableProperty StateKeyProperty =
            BindableProperty.CreateAttached("StateKey", typeof(string), typeof(StateView), null);

        public static string GetStateKey(BindableObject view) => (string)view.GetValue(StateKeyProperty);

        public static void SetStateKey(BindableObject view, string value) => view.SetValue(StateKeyProperty, value);
    }

    public static class StateContainer
    {
        public static readonly BindableProperty StateViewsProperty =
            BindableProperty.CreateAttached("StateViews", typeof(IList<View>), typeof(StateContainer), null,
                defaultValueCreator: bindable =>
                {
                    var views = new ObservableCollection<View>();
                    views.CollectionChanged += (s, e) => ShowState((Layout)bindable);
                    return views;
                });

        public static readonly BindableProperty CurrentStateProperty =
            BindableProperty.CreateAttached("CurrentState", typeof(string), typeof(StateContainer), null,
                propertyChanged: (bindable, oldValue, newValue) => ShowState((Layout)bindable));

        // The layout's own children, kept while a state view stands in their place.
        static readonly BindableProperty OwnChildrenProperty =
            BindableProperty.CreateAttached("OwnChildren", typeof(List<IView>), typeof(StateContainer), null);

        public static IList<View> GetStateViews(BindableObject layout) => (IList<View>)layout.GetValue(StateViewsProperty);

        public static string GetCurrentState(BindableObject layout) => (string)layout.GetValue(CurrentStateProperty);

        /// <summary>
        /// Children are swapped at once, with no animation. The toolkit also offers animated state
        /// changes (ShouldAnimateOnStateChange, ChangeStateWithAnimation), which this stub lacks.
        /// </summary>
        static void ShowState(Layout layout)
        {
            var state = GetCurrentState(layout);
            var shown = GetStateViews(layout).Where(v => state is not null && StateView.GetStateKey(v) == state).ToList();
            var own = (List<IView>)layout.GetValue(OwnChildrenProperty) ?? new List<IView>();
            own.AddRange(layout.Children.Where(c => c is not View v || !GetStateViews(layout).Contains(v)).Except(own).ToList());
            layout.SetValue(OwnChildrenProperty, own);

            layout.Children.Clear();
            foreach (var view in shown.Count > 0 ? shown.Cast<IView>() : own)
            {
                layout.Children.Add(view);
            }
        }
    }
}
