/*
 * Records one vendor service call as auto-properties, none of which calls Set.
 */
namespace SyleVel.Standard.Models.VendorData;

using Enums;

[Serializable]
public class VendorServiceDetail : ChangeTrackingRoot
{
    /// <summary>
    /// The initializer runs under both constructors, so -1 marks an unset reference.
    /// </summary>
    public int ReferenceId { get; set; } = -1;

    public VendorServiceDetail() { }

    public VendorServiceDetail(bool trackChanges, bool isIgnorePropertyChanged)
        : base(trackChanges, isIgnorePropertyChanged) { }

    public int EndorsementNumber { get; set; }

    public int ServiceId { get; set; }

    public VendorServiceEnum ServiceName { get; set; }

    public DateTime TransactionDate { get; set; }

    /// <summary>
    /// Reads Guid.Empty until assigned.
    /// </summary>
    public Guid TransactionId { get; set; }
}
