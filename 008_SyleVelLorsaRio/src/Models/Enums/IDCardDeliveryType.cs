/*
 * Delivery options for an ID card, numbered from View at 0.
 */
namespace SyleVel.LorsaRio.Models.Enums;

public enum IDCardDeliveryType
{
    View = 0,
    Email,
    Fax,
    Mail
}
