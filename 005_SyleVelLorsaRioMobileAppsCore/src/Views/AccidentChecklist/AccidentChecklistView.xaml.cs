/*
 * Resolves the checklist view model from the app's service container and hands the same instance
 * to both MAUI data binding and ReactiveUI's untyped view-model property.
 */
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.AccidentChecklist;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using SyleVel.LorsaRio.Maui;
using ReactiveUI;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.AccidentChecklist
{
     [XamlCompilation(XamlCompilationOptions.Compile)]
     public partial class AccidentChecklistView : BasePage<AccidentChecklistViewModel>, IViewFor<AccidentChecklistViewModel>, IActivatableView
     {
          object? IViewFor.ViewModel
          {
               get => ViewModel;
               set
               {
                    // Equal values return early, so no change notification is raised; any other
                    // value is cast, and a non-matching type throws InvalidCastException.
                    if (Equals(ViewModel, value))
                         return;
                    ViewModel = (AccidentChecklistViewModel)value!;
                    OnPropertyChanged(nameof(IViewFor.ViewModel));
               }
          }

          public AccidentChecklistView()
          {
               InitializeComponent();

               // GetService returns null for an unregistered type, leaving both assignments below
               // null.
               AccidentChecklistViewModel viewModel = App.Services.GetService<AccidentChecklistViewModel>();
               BindingContext = viewModel;
               ViewModel = viewModel;
          }
     }
}
