/*
 * Lists the vehicles picked for removal; only a vehicle with a unit number produces a removal
 * request.
 */
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements;

public class RemoveVehicleRequestModel : ValidatableObject
{
    public List<Vehicle> Vehicles { get; set; }
}

public class Vehicle
{
    public int? UnitNumber;
    public string Make;
    public string Model;
    public int? Year;
}
