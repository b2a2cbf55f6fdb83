/*
 * Helpers for dictionaries of CustomEquipment that find items by each value's Id rather than by
 * key, take the next Id from the highest Id in use, and after a removal shift higher Ids down and
 * re-key the dictionary to match.
 */
namespace SyleVel.Standard.Models.CustomEquipments.Extensions;

using SyleVel.Extensions;

using Vehicles;

public static class CustomEquipmentExtensions
{
    /// <summary>
    /// Scans every value, returns null when no value has this Id, and throws if more than one does.
    /// </summary>
    public static CustomEquipment Get(this IDictionary<int, CustomEquipment> customEquipments, int id) =>
        customEquipments.Values.Where(x => x.Id == id).SingleOrDefault();

    /// <summary>
    /// A newly created item is not added to the dictionary.
    /// </summary>
    public static CustomEquipment GetOrCreate(this IDictionary<int, CustomEquipment> customEquipments, int id) =>
        customEquipments.Get(id) ?? new CustomEquipment { Id = id };

    /// <summary>
    /// An empty sequence gives 0, so NextId starts at 1.
    /// </summary>
    public static int MaxId(this IEnumerable<CustomEquipment> customEquipments) => customEquipments.Count() != 0
        ? customEquipments.Max(x => x.Id)
        : 0;

    public static int MaxId(this IDictionary<int, CustomEquipment> customEquipments) => customEquipments.Values.MaxId();

    public static int NextId(this IEnumerable<CustomEquipment> customEquipments) => customEquipments.MaxId() + 1;

    public static int NextId(this IDictionary<int, CustomEquipment> customEquipments) => customEquipments.Values.NextId();

    /// <summary>
    /// Changes the passed dictionary in place. For Ids 1, 2 and 3 with 2 removed, item 3 becomes Id
    /// 2 and the result is keyed 1 and 2.
    /// </summary>
    public static Dictionary<int, CustomEquipment> RemoveAndRenumber(
        Dictionary<int, CustomEquipment> customEquipments,
        int id)
    {
        if (!customEquipments.ContainsKey(id))
        {
            return customEquipments;
        }

        customEquipments.Remove(id);

        // MaxId is read again on every pass, and the keys still end at the old maximum, so the
        // loop reaches it. A missing Id (a gap) is skipped.
        for (var i = id; i < customEquipments.MaxId(); i++)
        {
            var nextKey = i + 1;

            var customEquipment = customEquipments.Get(nextKey);
            if (customEquipment is null)
            {
                continue;
            }

            customEquipment.Id = i;

            customEquipments.AddOrUpdate(nextKey, customEquipment);
        }

        // Until this step the values keep their old keys, so it re-keys them by their new Ids.
        return customEquipments
            .Select(x => new KeyValuePair<int, CustomEquipment>(x.Value.Id, x.Value))
            .ToDictionary(x => x.Key, x => x.Value);
    }
}
