/*
 * Pairs a coverage level with a coverage name, both as strings.
 */
namespace SyleVel.LorsaRio.ExternalServices.Lookups;

public class Coverage
{
    public string Level { get; set; }

    public string Name { get; set; }
}
