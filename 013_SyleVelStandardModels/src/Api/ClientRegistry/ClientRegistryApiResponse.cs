/*
 * Returns the individual id and registry Guid, whether the individual is new, and any messages.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.ClientRegistry
{
    public class ClientRegistryApiResponse
    {
        public int IndividualId { get; set; }
        public bool IsNewIndividual { get; set; }
        public Guid RegistryId { get; set; }
        public IList<string> Messages { get; set; }
    }
}
