/*
 * Names the kinds of payment amount, with explicit values 0 to 7 so each member keeps its number
 * if the list is reordered.
 */
namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply
{
    public enum PaymentAmountType
    {
        AmountDue = 0,
        RemainingBalance = 1,
        Other = 2,
        Cash = 3,
        EndorsementDownPayment = 4,
        EndorsementAmountDue = 5,
        EndorsementRemainingBalance = 6,
        CurrentandRenewal = 7
    }
}
