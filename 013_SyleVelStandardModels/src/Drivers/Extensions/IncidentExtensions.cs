using System.Collections.Generic;
using System.Linq;
using SyleVel.Extensions;
namespace SyleVel.Standard.Models.Drivers.Extensions
{
    public static class IncidentExtensions
    {
        /// <summary>
        /// Returns a <see cref="DriverIncident" /> from the <see cref="IDictionary" /> if it exists matching the provided <see cref="id" />, otherwise returns <see cref="null" />
        /// </summary>
        /// <param name="input">The IDictionary to search</param>
        /// <param name="id">the incident Id</param>
        /// <returns><see cref="DriverIncident" /> if it exists, otherwise <see cref="null" /> if it does not exist</returns>
        public static DriverIncident Get(this IDictionary<int, DriverIncident> input, int id)
        {
            // Get searches the values by their Id, not by dictionary key; SingleOrDefault gives
            // null when none match and throws when two values share an Id.
            return input.Values.Where(x => x.Id == id).SingleOrDefault();
        }

        /// <summary>
        /// Return's the <see cref="IDictionary" /> <see cref="DriverIncident" /> for the given id, or creates and returns it if not exists
        /// </summary>
        /// <param name="incidents">The dictionary to search</param>
        /// <param name="id">the Id</param>
        /// <returns><see cref="DriverIncident" /> to of the driver IF found, or a new one with the given id</returns>
        public static DriverIncident GetOrCreate(this IDictionary<int, DriverIncident> incidents, int id)
        {
            // GetOrCreate does not add the new incident to the dictionary; the caller must store
            // it to keep it.
            DriverIncident incident = incidents.Get(id);

            if(incident is null)
            {
                incident = new DriverIncident() { Id = id };
            }

            return incident;
        }

        public static int MaxId(this IEnumerable<DriverIncident> incidents)
        {
            // An empty sequence gives 0, so NextId then returns 1 and incident ids begin at 1.
            return incidents.Count() == 0 ? 0 : incidents.Max(x => x.Id);
        }

        public static int MaxId(this IDictionary<int, DriverIncident> incidents)
        {
            return incidents.Values.MaxId();
        }

        public static int NextId(this IEnumerable<DriverIncident> incidents)
        {
            // Example: incidents with ids 1, 2 and 4 give MaxId 4 and NextId 5; gaps are not
            // filled.
            return incidents.MaxId() + 1;
        }

        public static int NextId(this IDictionary<int, DriverIncident> incidents)
        {
            return incidents.Values.NextId();
        }

        public static Dictionary<int, DriverIncident> RemoveAndRenumber(Dictionary<int, DriverIncident> incidents, int id)
        {
            // Make sure key found
            if (!incidents.ContainsKey(id))
            {
                return incidents;
            }

            incidents.Remove(id);
            // MaxId is worked out again on each pass, over the dictionary as it changes inside the
            // loop.
            for(int i = id; i < incidents.MaxId(); i++)
            {
                // Example: for ids 1 to 4 with id 2 removed, incident 3 becomes 2 and incident 4
                // becomes 3.
                int integrityNumber = i + 1;
                DriverIncident incident = incidents.Get(integrityNumber);
                if (incident is null)
                {
                    continue;
                }
                // Since we set the item at i to the next incident's value, we need to set it's id to i for the swap
                incident.Id = i;
                // The entry stays under its old key while its Id changes, so keys and Ids differ
                // until the rebuild at the end.
                incidents.AddOrUpdate(integrityNumber, incident);
            }

            // The dictionary is rebuilt with each incident's new Id as the key; ToDictionary
            // throws if two incidents share an Id.
            return incidents.Select(x => new KeyValuePair<int, DriverIncident>(x.Value.Id, x.Value)).ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Helper to consistently check for this specific incident type
        /// </summary>
        /// <param name="incident">The incident to check</param>
        /// <returns>true if accident and fault undetermined (ACO) else false</returns>
        public static bool IsUndeterminedFaultAccident(this DriverIncident incident)
        {
            // The code ACO is matched without regard to case; a null AttributeCode throws instead
            // of returning false.
            return incident.AttributeCode.Equals("ACO", System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
