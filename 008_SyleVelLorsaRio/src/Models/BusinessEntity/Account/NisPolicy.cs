/*
 * Pairs a user id with a policy number that validation requires to be exactly ten characters long.
 */
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account
{
    public class NisPolicy
    {
        public string UserId { get; set; }
        [MaxLength(10)]
        [MinLength(10)]
        public string PolicyNumber { get; set; }
    }
}
