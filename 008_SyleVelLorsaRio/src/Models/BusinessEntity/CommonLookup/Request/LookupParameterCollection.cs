/*
 * Keys lookup parameters by their Name, so each name can appear only once; KeyedCollection rejects
 * a second item with the same key.
 */
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Linq;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request
{
    [JsonArray]
    public class LookupParameterCollection : KeyedCollection<string, LookupParameter>
    {
        public bool Contains<TType>() where TType : LookupParameter
        {
            // Matches by runtime type, so Contains<LookupParameter>() is true for any non-empty
            // collection.
            return this.Items.Any(item => typeof(TType).IsAssignableFrom(item.GetType()));
        }

        protected override string GetKeyForItem(LookupParameter item)
        {
            return item.Name;
        }
    }
}
