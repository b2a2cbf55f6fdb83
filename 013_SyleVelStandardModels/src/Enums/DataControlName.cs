/*
 * Data control names valued from zero in declaration order; inserting a member mid-list shifts
 * every later value, so new members go at the end to keep existing numbers.
 */
namespace SyleVel.Standard.Models.Enums;

public enum DataControlName
{
    DriverPrefill,
    InitialInteraction,
    QuoteBind,
    VehiclePrefill,
    ClientRegistry,
    BackgroundCheck,
    DriverAssignment,
    NameDriverOptionLegal,
    RegisteredOwners,
    SmartDrive,
    Esignature,
    DynamicDrive,
    EndpointsV2Billing,
    MedicalExpense,
    EsignWorkFlow,
    DHI,
    EndpointsV2Bind,
    PaymentGateway,
    CustomPIPQuestions,
    Telemedicine
}
