/*
 * Returns one product schedule with a success flag. ProductSchedule stays null unless it is set.
 */
#region using directives

using SyleVel.Standard.Models.Enums;

#endregion

namespace SyleVel.Standard.Models.Api.Billing
{
    public class InstallmentApiResponse
    {
        public ProductSchedule ProductSchedule { get; set; }
        public bool IsSuccessful { get; set; }
    }
}
