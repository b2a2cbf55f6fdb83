using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.IO;
using AutoMapper;
using AutoMapper.Internal;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SyleVel.LorsaRio.ExternalServices
{
    public static class Rest
    {
        /// <summary>
        /// Parses the whole response each call; the path uses JSONPath syntax, and a missing path
        /// gives false rather than throwing.
        /// </summary>
        public static bool TokenExists(this RestResponseObject source, string path)
        {
            using (var reader = Response.ToJsonReader(source.RawData.AsStream()))
            {
                var token = JToken.Load(reader).SelectToken(path);

                return token != null;
            }
        }

        /// <summary>
        /// Value of the named property converted to T, or T's default when the property is absent.
        /// </summary>
        public static T GetValueOrDefault<T>(this JToken source, string propertyName)
        {
            var token = source?[propertyName];

            return token == null ? default : token.Value<T>();
        }

        /// <summary>
        /// The member is filled only by an explicit map, never from a same-named source member.
        /// </summary>
        public static void MapExplicitly<TSource, TDestination, TMember>(this IMemberConfigurationExpression<TSource, TDestination, TMember> options)
        {
            options.Ignore();
        }
    }

    /// <summary>Represents an object that can be serialized for a REST API request.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class RestRequestObject : IRestRequest, IValidatableObject
    {
        /// <summary>Gets a value indicating whether this <see cref="RestRequestObject"/> is valid.</summary>
        [JsonIgnore]
        public virtual bool IsValid
        {
            // Runs the full validation each time it is read; nothing is cached.
            get
            {
                var context = new ValidationContext(this);
                var results = Validate(context);

                return !results.Any();
            }
        }

        /// <summary>Validates this <see cref="RestRequestObject"/>.</summary>
        public IEnumerable<ValidationResult> Validate()
        {
            var context = new ValidationContext(this);
            return Validate(context);
        }

        /// <summary>Validates this <see cref="RestRequestObject"/>.</summary>
        /// <param name="validationContext">The validation context.</param>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Results come only from OnValidating; attribute-based rules are not checked here.
            var results = new List<ValidationResult>();
            OnValidating(validationContext, results);
            return results;
        }

        /// <summary>Validates the properties of this <see cref="RestRequestObject"/>.</summary>
        /// <param name="context">The validation context.</param>
        /// <param name="results">The results of this validation.</param>
        protected virtual void OnValidating(ValidationContext context, IList<ValidationResult> results)
        {
        }
    }

    /// <summary>Represents an object that can be deserialized from a REST API response.</summary>
    public abstract class RestResponseObject : IRestResponse, IEquatable<IRestResponse>
    {
        /// <summary>
        /// Provides access to metadata about the response
        /// </summary>
        /// <remarks>
        /// This object allows client code to read data about the response (such as status, correlation ID or messages) without being
        /// aware of the inner structure of the data.
        /// </remarks>
        public IRestResponseEnvelope Envelope { get; private set; }

        /// <summary>
        /// Set only through the constructor; defaults to false with an empty reason phrase.
        /// </summary>
        public bool IsFaulted { get; private set; }

        public string ReasonPhrase { get; private set; }

        /// <summary>Gets the raw data that makes up this <see cref="RestResponseObject"/>.</summary>
        public Span<byte> RawData { get { return Buffer.AsSpan(); } }

        /// <summary>
        /// Held by reference, not copied, so changes to the caller's array show through RawData and
        /// Envelope.
        /// </summary>
        private readonly byte[] Buffer;

        /// <summary>
        /// Provides an implementation of metadata about a <see cref="RestResponseObject"/>
        /// </summary>
        /// <remarks>
        /// This object provides access to data that commonly is included in API responses such as a correlation ID, and the messages
        /// or erros returned by the API. It does this while avoiding the need to know anything about the shape of the response.
        /// </remarks>
        public class RestApiEnvelope : IRestResponseEnvelope
        {
            private RestResponseObject _Root;
            /// <summary>
            /// Lazy, so the raw bytes are parsed once on first access and never when no envelope
            /// member is read.
            /// </summary>
            private Lazy<JObject> _ObjectData;
            private RestApiStringCollection _Messages;
            private RestApiStringCollection _Errors;

            private JObject ObjectData { get { return _ObjectData.Value; } }

            public Guid CorrelationId
            {
                get
                {
                    Guid id;

                    // A missing or unparsable CorrelationId yields Guid.Empty rather than an
                    // exception.
                    if (ObjectData.ContainsKey("CorrelationId") &&
                        Guid.TryParse(ObjectData.Property("CorrelationId").Value.Value<string>(), out id))
                    {
                        return id;
                    }

                    return Guid.Empty;
                }
            }

            /// <summary>
            /// Gets a list of error messages, if any, that are included in the response
            /// </summary>
            /// <remarks>
            /// This allows client code to use an agnostic way to read any error messages contained in the response, suppressing the need
            /// to be aware of the inner shape of the data.
            /// </remarks>
            public IReadOnlyCollection<string> Errors
            {
                get
                {
                    if (ObjectData.ContainsKey("Errors"))
                    {
                        // The cast throws if "Errors" is present but not an array.
                        var errors = (JArray)ObjectData.Property("Errors").Value;

                        return errors.Values<string>().ToList().AsReadOnly();
                    }
                    else if (ObjectData.ContainsKey("Exception"))
                    {
                        var exception = ObjectData.Property("Exception").Value.ToString();

                        // With no Errors array, the Exception value becomes the single error
                        // entry.
                        return new string[] { exception }.ToList().AsReadOnly();
                    }

                    return new List<string>().AsReadOnly();
                }
            }

            /// <summary>
            /// An indication of whether the HTTP request has resulted in successful response data being returned
            /// </summary>
            public bool IsSuccessful
            {
                get
                {
                    // Both casings are checked; the explicit flag wins over Exception or message
                    // counts.
                    if (ObjectData.ContainsKey("IsSuccessful"))
                    {
                        return ObjectData.Property("IsSuccessful").Value.Value<bool>();
                    }
                    else if (ObjectData.ContainsKey("isSuccessful"))
                    {
                        return ObjectData.Property("isSuccessful").Value.Value<bool>();
                    }
                    else if (ObjectData.ContainsKey("Exception"))
                    {
                        return false;
                    }

                    // With no flag, success means no errors and no messages. Reading Messages here
                    // can alter ObjectData.
                    return (Errors.Count == 0 && Messages.Count == 0);
                }
            }

            public ICollection<string> Messages
            {
                get
                {
                    // Not locked, so two threads may each build a wrapper; both wrap the same
                    // array.
                    if (_Messages == null)
                    {
                        // Must run first so that a "Messages" array exists for the cast below.
                        EnsureMessagesData();

                        // A renamed "Message" that held a plain string has been wrapped in an
                        // array.
                        var list = (JArray)ObjectData.Property("Messages").Value;

                        _Messages = new RestApiStringCollection(list);
                    }

                    return _Messages;
                }
            }

            /// <summary>
            /// Implements a mechanism to ensure the expected messages data collection is present in the response data
            /// </summary>
            /// <remarks>
            /// This method takes into account the scenario where the response contains the 'message' property as opposed to the expected
            /// 'Messages'. In this scenario, the entire Message token is moved and renamed so that the 'Messages' collection becomes
            /// the new 'messages' data.
            /// </remarks>
            private void EnsureMessagesData()
            {
                // Locks on the owning response so concurrent callers do not rename or add the
                // property twice.
                lock (_Root)
                {
                    // Test for singular Message
                    if (ObjectData.ContainsKey("Message"))
                    {
                        var oldMessage = ObjectData.Property("Message");
                        var value = oldMessage.Value;
                        var messages = new JProperty("Messages", value.Type == JTokenType.Array ? value : new JArray(value));

                        // Detaches the value from the old property so it can be moved into the new
                        // one.
                        oldMessage.Value = null;
                        oldMessage.Replace(messages);
                    }

                    if (!ObjectData.ContainsKey("Messages"))
                    {
                        var items = new JArray();
                        var its = new JProperty("Messages", items);
                        // Adds an empty array, so later reads see zero messages instead of a
                        // missing key.
                        ObjectData.Add("Messages", items);
                    }
                }
            }

            #region Ctors
            internal RestApiEnvelope(RestResponseObject root)
            {
                _Root = root;

                _ObjectData = new Lazy<JObject>(delegate
                {
                    var raw = root.RawData;

                    using (JsonReader reader = new JsonTextReader(new StreamReader(new MemoryStream(raw.ToArray()))))
                    {
                        // Only a top-level object is loaded; arrays, scalars or empty input give
                        // an empty JObject, so envelope reads never throw on them.
                        if (reader.Read() && (reader.TokenType == JsonToken.StartObject))
                        {
                            return JObject.Load(reader);
                        }
                        else
                        {
                            return new JObject();
                        }
                    }
                });
            }
            #endregion
        }

        /// <summary>
        /// A live view over the JSON array: changes through it alter the parsed response data.
        /// </summary>
        private class RestApiStringCollection : ICollection<string>
        {
            private readonly JArray InnerItems;

            #region ICollection<string> Members

            public int Count
            {
                get { return InnerItems.Count; }
            }

            public bool IsReadOnly
            {
                get { return false; }
            }

            public void Add(string item)
            {
                InnerItems.Add(item);
            }

            public void Clear()
            {
                InnerItems.Clear();
            }

            public bool Contains(string item)
            {
                return InnerItems.Values<string>().Any(value => value == item);
            }

            public void CopyTo(string[] array, int arrayIndex)
            {
                // Copies a snapshot; throws if the array is too small from arrayIndex.
                InnerItems.Values<string>().ToArray().CopyTo(array, arrayIndex);
            }

            public IEnumerator<string> GetEnumerator()
            {
                return InnerItems.Values<string>().GetEnumerator();
            }

            public bool Remove(string item)
            {
                if (Contains(item))
                {
                    // Single throws if the item appears more than once.
                    InnerItems.Single(value => value.Value<string>().Equals(item)).Remove();

                    return true;
                }

                return false;
            }
            #endregion

            #region IEnumerable Members

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return InnerItems.Values<string>().GetEnumerator();
            }
            #endregion

            #region Ctors
            internal RestApiStringCollection(JArray collection)
            {
                InnerItems = collection;
            }
            #endregion
        }

        #region IEquatable<IRestResponse> Members
        public bool Equals(IRestResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality is by raw byte content only, not by type or request.
            return RawData.SequenceEqual(other.RawData);
        }
        #endregion

        #region Object Members
        public override bool Equals(object obj)
        {
            return Equals(obj as IRestResponse);
        }

        public override int GetHashCode()
        {
            // Matches Equals: equal bytes give equal strings and hashes. Encodes the whole buffer
            // on every call.
            return Convert.ToBase64String(RawData, Base64FormattingOptions.None).GetHashCode();
        }
        #endregion

        #region Unwrap
        private bool HasMapFor<T>(MapperConfiguration mapperConfiguration)
        {
            Type destType = typeof(T);

            // For collections the map is looked up for the element type, such as Foo for
            // List<Foo>.
            if (destType.IsCollection())
            {
                var ienumType = destType.GetGenericInterface(typeof(IEnumerable<>));

                if (ienumType != null)
                {
                    destType = ienumType.GetGenericArguments().First();
                }
            }

            var mapping = mapperConfiguration.Internal().ResolveTypeMap(typeof(JObject), destType);

            if (mapping == null)
            {
                // Falls back to a map from property pairs as the source type.
                mapping = mapperConfiguration.Internal().ResolveTypeMap(typeof(KeyValuePair<string, JToken>), destType);
            }

            return (mapping != null);
        }

        /// <summary>
        /// Gets a chance to configure data that is used to unwrap a response and its serialization into an object
        /// </summary>
        /// <param name="configuration">The configuration object that can be manipulated</param>
        /// <remarks>
        /// Provide a <see cref="RestResponseObject"/> is deserialized using the <see cref="Unwrap{T}"/> method, this method provides an
        /// opportunity to configure the underlying <see cref="MapperConfigurationExpression"/> and <see cref="UnwrapConfiguration.StartPath"/> properties
        /// using the passed <see cref="UnwrapConfiguration"/> instance.
        /// </remarks>
        protected virtual void OnConfigureUnwrap(UnwrapConfiguration configuration)
        {
        }

        /// <summary>
        /// Deserializes the property data in this <see cref="RestResponseObject"/> as the specified type.
        /// </summary>
        /// <typeparam name="T">The type of object to return.</typeparam>
        public T Unwrap<T>()
        {
            var config = new UnwrapConfiguration(typeof(T));

            // Subclasses may change StartPath and add maps before the configuration is built.
            OnConfigureUnwrap(config);

            // A new MapperConfiguration is built on every Unwrap call.
            var configuredMap = new MapperConfiguration(config.Mapper);

            if (HasMapFor<T>(configuredMap))
            {
                try
                {
                    using (var reader = Response.ToJsonReader(RawData.AsStream()))
                    {
                        var mapper = new Mapper(configuredMap);
                        // The map path does not skip an empty StartPath.
                        var json = JToken.Load(reader).SelectToken(config.StartPath);

                        if (json == null)
                        {
                            throw new KeyNotFoundException("No data was found at the specified location: " + config.StartPath + ".");
                        }

                        // Wraps a lone string in an array so it can map to a collection.
                        if (typeof(T).IsCollection() && (json.Type == JTokenType.String))
                        {
                            json = new JArray(json);
                        }

                        return mapper.Map<T>(json);
                    }
                }
                catch (AutoMapperMappingException ex)
                {
                    // Only mapping errors are wrapped; a missing path still surfaces as
                    // KeyNotFoundException.
                    throw new InvalidDataException("Unable to unwrap the response data to '" + typeof(T).Name + "'. This may be due to a " +
                        "change in the data contract, a missing map definition, or an invalid type conversion." + (ex.InnerException != null ? " Please check " +
                        "the InnerException for additional details." : string.Empty), ex);
                }
            }
            else
            {
                using (var reader = Response.ToJsonReader(RawData.AsStream()))
                {
                    var json = JToken.ReadFrom(reader);

                    if (!string.IsNullOrEmpty(config.StartPath))
                    {
                        json = json.SelectToken(config.StartPath);
                    }

                    // A missing value gives default only for primitive types; strings and objects
                    // throw instead.
                    if (typeof(T).IsPrimitive && json == null)
                    {
                        return default;
                    }
                    else if (json == null)
                    {
                        throw new KeyNotFoundException("No data was found at the specified location: " + config.StartPath + ".");
                    }

                    try
                    {
                        if (json.Type == JTokenType.Array)
                        {
                            return ((JArray)json).ToObject<T>();
                        }
                        else if (json.Type != JTokenType.Object)
                        {
                            // Scalars are converted directly; a null token gives the type's
                            // default.
                            return json.Value<T>();
                        }
                        else
                        {
                            return ((JObject)json).ToObject<T>();
                        }
                    }
                    catch (JsonSerializationException ex)
                    {
                        throw new InvalidDataException("Unable to unwrap the response data to '" + typeof(T).Name + "'. This is due " +
                            "to a change in the data contract or an invalid deserialization type.", ex);
                    }
                }
            }
        }

        protected class UnwrapConfiguration
        {
            /// <summary>
            /// Public static and writable: changing it affects every later Unwrap in the process.
            /// </summary>
            public static string DefaultStartPath = ".Value";

            public MapperConfigurationExpression Mapper { get; private set; }

            /// <summary>
            /// Gets or sets the path within the response data in which to begin deserializing the data to the object
            /// </summary>
            public string StartPath { get; set; }

            public Type DestinationType { get; private set; }

            public UnwrapConfiguration(Type destinationType)
            {
                if (destinationType == null)
                {
                    throw new ArgumentNullException("destinationType");
                }

                DestinationType = destinationType;

                StartPath = DefaultStartPath;
                Mapper = new MapperConfigurationExpression();
            }
        }
        #endregion

        #region Ctors
        /// <summary>
        /// Starts with an empty buffer; the envelope then reads as an empty object.
        /// </summary>
        protected RestResponseObject()
            : this(Array.Empty<byte>())
        {
        }

        protected RestResponseObject(byte[] buffer)
            : this(buffer, false, string.Empty)
        {
        }

        /// <summary>
        /// Null buffer throws; a null reason phrase is stored as empty.
        /// </summary>
        protected RestResponseObject(byte[] buffer, bool faulted, string reasonPhrase)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }

            Buffer = buffer;

            IsFaulted = faulted;
            ReasonPhrase = reasonPhrase ?? string.Empty;

            // Created last, after Buffer is set, since the envelope reads RawData lazily.
            Envelope = new RestApiEnvelope(this);
        }
        #endregion
    }

    /// <summary>Represents an object that can be deserialized from a REST API response.</summary>
    public abstract class RestResponseObject<TRequest> : RestResponseObject where TRequest : RestRequestObject
    {
        /// <summary>
        /// Gets the request object that was used make the request that this response is associated with.
        /// </summary>
        /// <remarks>
        /// This request may be null or not fully populated in the event the response was constructed from
        /// serialized mock data rather than the response from a real request. In those event, any data
        /// that is needed from the request object should be stored directly on the response object.
        /// </remarks>
        public TRequest Request { get; private set; }

        #region Ctors
        /// <summary>
        /// Uses an empty buffer; request must not be null in every constructor.
        /// </summary>
        protected RestResponseObject(TRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            Request = request;
        }

        protected RestResponseObject(TRequest request, byte[] buffer)
            : base(buffer)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            Request = request;
        }

        protected RestResponseObject(TRequest request, byte[] buffer, bool faulted, string reasonPhrase)
            : base(buffer, faulted, reasonPhrase)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            
            Request = request;
        }
        #endregion
    }
}
