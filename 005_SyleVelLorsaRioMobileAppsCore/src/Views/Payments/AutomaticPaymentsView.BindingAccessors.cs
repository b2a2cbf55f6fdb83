/*
 * Static helpers read and write values on an AutomaticPaymentsViewModel, either directly or
 * through its AutoPayBillingDetails. Each getter returns a tuple: the value, plus a flag that is
 * true only when every object on the path existed. The flag lets a caller tell a real null or
 * false value apart from a path that could not be reached. Setters assign only when the path
 * exists and otherwise return without effect. The Source and BillingDetails helpers return the
 * object that each segment of a path is read from.
 */
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using System.Reactive;
using System.Reactive.Subjects;
using SyleVel.LorsaRio.MobileApps.Core.Controls.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;

namespace SyleVel.LorsaRio.MobileApps.Core.Views.Payments;

public partial class AutomaticPaymentsView : BasePage<AutomaticPaymentsViewModel>
{
    /// <summary>
    /// When the view model exists, returns its EnrollNowCommand with true. That command may itself
    /// be null, and the flag stays true even then.
    /// </summary>
    private static (ReactiveCommand<Unit, Unit> EnrollNowCommand, bool _) GetEnrollNowCommand(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            return (_.EnrollNowCommand, true);
        }

        // default of the tuple is (null, false), so a null view model reads as "unreachable"
        // rather than "no command".
        return default;
    }

    /// <summary>
    /// With a null view model the assignment is skipped silently and nothing reports that the value
    /// was dropped.
    /// </summary>
    private static void SetEnrollNowCommand(AutomaticPaymentsViewModel automaticPaymentsViewModel, ReactiveCommand<Unit, Unit> value)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            _.EnrollNowCommand = value;
            return;
        }
    }

    /// <summary>
    /// Returns the view model itself, because EnrollNowCommand is read directly from it and the
    /// path has no intermediate object.
    /// </summary>
    private static object GetEnrollNowCommandSource(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel;
    }

    /// <summary>
    /// Follows the same null rule as the EnrollNowCommand getter: (command, true) when the view
    /// model exists, (null, false) when it does not.
    /// </summary>
    private static (ReactiveCommand<Unit, Unit> ManageEnrollCommand, bool _) GetManageEnrollCommand(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            return (_.ManageEnrollCommand, true);
        }

        return default;
    }

    private static void SetManageEnrollCommand(AutomaticPaymentsViewModel automaticPaymentsViewModel, ReactiveCommand<Unit, Unit> value)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            _.ManageEnrollCommand = value;
            return;
        }
    }

    private static object GetManageEnrollCommandSource(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel;
    }

    /// <summary>
    /// With a null view model the result is (false, false), so the second element is what separates
    /// "not available" from "unknown".
    /// </summary>
    private static (bool IsPaymentScheduleAvailable, bool _) GetIsPaymentScheduleAvailable(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            return (_.IsPaymentScheduleAvailable, true);
        }

        return default;
    }

    private static void SetIsPaymentScheduleAvailable(AutomaticPaymentsViewModel automaticPaymentsViewModel, bool value)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            _.IsPaymentScheduleAvailable = value;
            return;
        }
    }

    private static object GetIsPaymentScheduleAvailableSource(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel;
    }

    /// <summary>
    /// Reads the same IsPaymentScheduleAvailable property as the pair above, so a value set through
    /// either pair is seen by both.
    /// </summary>
    private static (bool IsPaymentScheduleAvailable, bool _) GetScheduleAvailability(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            return (_.IsPaymentScheduleAvailable, true);
        }

        return default;
    }

    /// <summary>
    /// Writes IsPaymentScheduleAvailable exactly as SetIsPaymentScheduleAvailable does, and
    /// likewise skips a null view model.
    /// </summary>
    private static void SetScheduleAvailability(AutomaticPaymentsViewModel automaticPaymentsViewModel, bool value)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            _.IsPaymentScheduleAvailable = value;
            return;
        }
    }

    private static object GetScheduleAvailabilitySource(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel;
    }

    /// <summary>
    /// Returns the list reference held by the view model, not a copy, so changing the list's
    /// contents changes the view model's data.
    /// </summary>
    private static (List<ScheduledInstallmentModel> ScheduledInstallmentItems, bool _) GetScheduledInstallmentItems(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            return (_.ScheduledInstallmentItems, true);
        }

        return default;
    }

    /// <summary>
    /// Replaces the whole list reference. Elements are not merged into the existing list.
    /// </summary>
    private static void SetScheduledInstallmentItems(AutomaticPaymentsViewModel automaticPaymentsViewModel, List<ScheduledInstallmentModel> value)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            _.ScheduledInstallmentItems = value;
            return;
        }
    }

    private static object GetScheduledInstallmentItemsSource(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel;
    }

    /// <summary>
    /// Walks two steps, from the view model to AutoPayBillingDetails to HasAmountDue, and returns
    /// (false, false) if either step is null. HasAmountDue has no setter here, so this path can
    /// only be read.
    /// </summary>
    private static (bool HasAmountDue, bool _) GetHasAmountDue(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            object _0 = _.AutoPayBillingDetails;

            if (_0 != null)
            {
                // AutoPayBillingDetails is held as object and cast directly to BillingDetailsModel
                // before the property is read.
                return (((BillingDetailsModel)_0).HasAmountDue, true);
            }
        }

        return default;
    }

    private static object GetHasAmountDueSource(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel;
    }

    /// <summary>
    /// Reads AutoPayBillingDetails without checking the view model, so it expects a non-null view
    /// model. This supplies the object the second segment of the HasAmountDue path is read from.
    /// </summary>
    private static object GetHasAmountDueBillingDetails(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel.AutoPayBillingDetails;
    }

    private static (bool Reinstate, bool _) GetReinstate(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            return (_.Reinstate, true);
        }

        return default;
    }

    private static void SetReinstate(AutomaticPaymentsViewModel automaticPaymentsViewModel, bool value)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            _.Reinstate = value;
            return;
        }
    }

    /// <summary>
    /// The Reinstate accessors follow the same single-step pattern, with the view model as the only
    /// source.
    /// </summary>
    private static object GetReinstateSource(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel;
    }

    private static (bool IsAutomaticPayment, bool _) GetIsAutomaticPayment(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            return (_.IsAutomaticPayment, true);
        }

        return default;
    }

    private static void SetIsAutomaticPayment(AutomaticPaymentsViewModel automaticPaymentsViewModel, bool value)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            _.IsAutomaticPayment = value;
            return;
        }
    }

    private static object GetIsAutomaticPaymentSource(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel;
    }

    /// <summary>
    /// For example, a null view model or null AutoPayBillingDetails gives (null, false). Details
    /// whose AmountDueDate is null give (null, true).
    /// </summary>
    private static (DateTime? AmountDueDate, bool _) GetAmountDueDate(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            object _0 = _.AutoPayBillingDetails;

            if (_0 != null)
            {
                return (((BillingDetailsModel)_0).AmountDueDate, true);
            }
        }

        return default;
    }

    /// <summary>
    /// Writes into the existing AutoPayBillingDetails object rather than replacing it. If the view
    /// model or its details are null, nothing is written.
    /// </summary>
    private static void SetAmountDueDate(AutomaticPaymentsViewModel automaticPaymentsViewModel, DateTime? value)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            object _0 = _.AutoPayBillingDetails;

            if (_0 != null)
            {
                ((BillingDetailsModel)_0).AmountDueDate = value;
                return;
            }
        }
    }

    private static object GetAmountDueDateSource(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel;
    }

    private static object GetAmountDueDateBillingDetails(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel.AutoPayBillingDetails;
    }

    /// <summary>
    /// For example, details holding AmountDue 120.50 give (120.50, true), while missing details
    /// give (null, false) even though the value part matches a real null amount.
    /// </summary>
    private static (decimal? AmountDue, bool _) GetAmountDue(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            object _0 = _.AutoPayBillingDetails;

            if (_0 != null)
            {
                return (((BillingDetailsModel)_0).AmountDue, true);
            }
        }

        return default;
    }

    /// <summary>
    /// Like SetAmountDueDate, this changes the shared BillingDetailsModel in place, so anything
    /// else holding that object sees the new amount.
    /// </summary>
    private static void SetAmountDue(AutomaticPaymentsViewModel automaticPaymentsViewModel, decimal? value)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            object _0 = _.AutoPayBillingDetails;

            if (_0 != null)
            {
                ((BillingDetailsModel)_0).AmountDue = value;
                return;
            }
        }
    }

    private static object GetAmountDueSource(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel;
    }

    /// <summary>
    /// Like the other BillingDetails helpers, this dereferences the view model directly and expects
    /// it to be non-null.
    /// </summary>
    private static object GetAmountDueBillingDetails(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel.AutoPayBillingDetails;
    }

    /// <summary>
    /// Returns the nested RecentPaymentsListViewModel reference held by the view model, or (null,
    /// false) when the view model is null.
    /// </summary>
    private static (RecentPaymentsListViewModel RecentPayments, bool _) GetRecentPayments(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            return (_.RecentPayments, true);
        }

        return default;
    }

    /// <summary>
    /// Swaps in a new RecentPaymentsListViewModel instance. Callers holding the old instance keep
    /// that one.
    /// </summary>
    private static void SetRecentPayments(AutomaticPaymentsViewModel automaticPaymentsViewModel, RecentPaymentsListViewModel value)
    {
        AutomaticPaymentsViewModel _ = automaticPaymentsViewModel;

        if (automaticPaymentsViewModel != null)
        {
            _.RecentPayments = value;
            return;
        }
    }

    /// <summary>
    /// Returns the view model because RecentPayments is read directly from it.
    /// </summary>
    private static object GetRecentPaymentsSource(AutomaticPaymentsViewModel automaticPaymentsViewModel)
    {
        return automaticPaymentsViewModel;
    }
}
