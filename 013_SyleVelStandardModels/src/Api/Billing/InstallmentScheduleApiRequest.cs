/*
 * Pairs a first installment date with the container to schedule against.
 */
using System;

namespace SyleVel.Standard.Models.Api.Billing;

public class InstallmentScheduleApiRequest
{
    public DateTime FirstInstallmentDate { get; set; }
    public CoreContainer Container { get; set; }
}
