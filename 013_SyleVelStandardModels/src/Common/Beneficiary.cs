/*
 * Describes a beneficiary as a Person with an allocation, a relationship and identifiers. PersonId
 * gets a fresh Guid for each new instance.
 */
using System;

namespace SyleVel.Standard.Models.Common
{
    public class Beneficiary : Person
    {
        public decimal AllocationPercent { get; set; }
        public int Id { get; set; }
        public Enums.RelationshipEnum RelationshipToAccountHolder { get; set; }
        public Guid PersonId { get; set; } = Guid.NewGuid();
    }
}
