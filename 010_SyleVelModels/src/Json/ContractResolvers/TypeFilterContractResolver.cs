/*
 * Json.NET contract resolver that turns serialization off for properties chosen by whether their
 * declaring type is exactly T.
 */
namespace SyleVel.Models.Json.ContractResolvers
{
    using System;
    using System.Reflection;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    public class TypeFilterContractResolver<T> : DefaultContractResolver
    {
        private bool m_exclude;

        public TypeFilterContractResolver(bool exclude)
        {
            m_exclude = exclude;
        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            if (CheckType(property.DeclaringType))
            {
                property.ShouldSerialize = (_) => (false);
            }

            return property;
        }

        private bool CheckType(Type declaringType)
        {
            var equal = (declaringType == typeof(T));
            // With exclude true, members declared on T itself are dropped; with exclude false, all
            // others are dropped, including the ones T inherits from its base.
            return (m_exclude == equal);
        }
    }
}
