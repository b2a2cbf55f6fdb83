/*
 * Json.NET contract resolver that hides properties from output by their declaring type; it affects
 * only writing, never reading.
 */
using System;
using System.Reflection;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace SyleVel.Models.Json.ContractResolvers {
    public class TypeFilterContractResolver : DefaultContractResolver {
        private bool m_exclude;
        private Type m_type;

        public TypeFilterContractResolver(Type type, bool exclude) {
            m_type = type;
            m_exclude = exclude;
        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization) {
            JsonProperty property = base.CreateProperty(member, memberSerialization);
            // Hidden properties still deserialize; ShouldSerialize only skips them when writing.
            if (CheckType(property.DeclaringType)) {
                property.ShouldSerialize = (instance) => {
                    return false;
                };
            }

            return property;
        }

        /// <summary>
        /// Exact type match only: exclude true hides the type's own properties; exclude false hides
        /// every other, including inherited ones, whose DeclaringType is the base class.
        /// </summary>
        private bool CheckType(Type declaringType) {
            var typeEquals = declaringType == m_type;
            return m_exclude == typeEquals;
        }
    }
}
