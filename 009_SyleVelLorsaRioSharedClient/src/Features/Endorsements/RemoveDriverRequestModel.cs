/*
 * Lists the drivers picked for removal; only a driver with a unit number produces a removal
 * request.
 */
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements;

public class RemoveDriverRequestModel : ValidatableObject
{
    public List<Driver> Drivers { get; set; }
}

public class Driver
{
    public int? UnitNumber;
    public string FirstName;
    public string LastName;
    public string RemoveReason;
}
