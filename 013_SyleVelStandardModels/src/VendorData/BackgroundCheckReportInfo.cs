/*
 * Change-tracked background check report model; its flag constructor forwards both tracking flags
 * to ChangeTrackingRoot.
 */
namespace SyleVel.Standard.Models.VendorData;

[Serializable]
public class BackgroundCheckReportInfo : ChangeTrackingRoot
{
    public BackgroundCheckReportInfo() { }

    public BackgroundCheckReportInfo(bool trackChanges, bool isIgnorePropertyChanged)
        : base(trackChanges, isIgnorePropertyChanged)
    {
    }
}
