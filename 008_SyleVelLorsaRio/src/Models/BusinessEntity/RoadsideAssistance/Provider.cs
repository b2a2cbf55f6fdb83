/*
 * Holds a roadside provider's name and phone number as plain strings.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance
{
    public class Provider
    {
        public string Name { get; set; }
        public string Phone { get; set; }
    }
}
