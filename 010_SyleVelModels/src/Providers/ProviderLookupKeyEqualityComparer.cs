/*
 * Equality comparer that lets ProviderLookupKey serve as a dictionary or set key, pairing its
 * Equals with a hash of the Key string.
 */
namespace SyleVel.Models.Providers
{
    using System;
    using System.Collections.Generic;

    public class ProviderLookupKeyEqualityComparer : IEqualityComparer<ProviderLookupKey>
    {
        public bool Equals(ProviderLookupKey x, ProviderLookupKey y)
        {
            if (x == null && y == null)
            {
                return true;
            }

            if (x == null ^ y == null)
            {
                return false;
            }

            // Both keys are non-null here, so this amounts to x.Equals(y).
            return (x ?? y).Equals(y);
        }

        public int GetHashCode(ProviderLookupKey obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            return obj.ToString().GetHashCode();
        }
    }
}
