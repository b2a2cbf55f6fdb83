/*
 * Holds a roadside service type's name, code and description as plain strings.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance
{
    public class ServiceType
    {
		public string Name { get; set; }
		public string Code { get; set; }
		public string Description { get; set; }
	}
}
