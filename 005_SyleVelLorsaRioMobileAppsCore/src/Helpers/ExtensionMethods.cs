using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    public static class ExtensionMethods
    {
        public static DateTime AddDays(this DateTime? baseDate, int daysToAdd)
        {
            // A null date counts as the current local time, so null plus 3 is three days from now.
            return baseDate.GetValueOrDefault(DateTime.Now).AddDays(daysToAdd);
        }

        public static string ToShortDateString(this DateTime? baseDate)
        {
            return baseDate.GetValueOrDefault(DateTime.Now).ToShortDateString();
        }

        public static string GetRootPolicyNumber(this IPolicy PolicyObject)
        {
            string Retval = PolicyObject?.PolicyNumber ?? string.Empty;
            // Keeps the part before the first hyphen, for example "ABC123-02" becomes "ABC123". A
            // null policy gives an empty string.
            int splitPoint = Retval.IndexOf("-");
            if (splitPoint >= 0)
            {
                Retval = Retval.Substring(0, splitPoint);
            }
            return Retval;
        }
    }
}
