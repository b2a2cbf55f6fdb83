/*
 * Describes one ancillary product by name, with its total cost and a renewal flag.
 */
namespace SyleVel.Standard.Models.Api.Billing;

public class AncillaryContext
{
    public string Product { get; set; }
    public decimal TotalCost { get; set; } = 0;
    public bool IsRenewal { get; set; }
}
