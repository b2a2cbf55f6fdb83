/*
 * Declares enrol, EnrollILifeAsync and confirm calls for paperless delivery. All three take the
 * same policy, agent, employee and user-name arguments and return a GenericResponse.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Paperless.Enroll
{
    public interface IPaperlessEnrollmentService
    {
        Task<GenericResponse> EnrollAsync(int policyId, int agentId, int employeeNumber, string userName);
        Task<GenericResponse> EnrollILifeAsync(int policyId, int agentId, int employeeNumber, string userName);
        Task<GenericResponse> ConfirmAsync(int policyId, int agentId, int employeeNumber, string userName);
    }
}
