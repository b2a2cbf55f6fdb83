/*
 * Base for all models: each Set overload writes a backing field only when the new value differs,
 * then raises PropertyChanged and, unless told otherwise, sets a dirty flag that stays until
 * ResetDirty. Binary serialization goes through ISerializable: GetObjectData stores the whole
 * object as one JSON string under "json", and the protected constructor reads it back with
 * Json.NET. Anything Json.NET skips is therefore lost on that path. ExtensionData keeps JSON
 * members that match no property.
 */
namespace SyleVel.Models
{
    using SyleVel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract(Namespace = "urn:SyleVel/Models/2016/05")]
    [JsonObject()]
    public abstract class Root : INotifyPropertyChanged, ISerializable
    {
        [DataMember]
        private bool m_isDirty = false;

        public event PropertyChangedEventHandler PropertyChanged;

        [JsonExtensionData]
        public virtual IDictionary<string, JToken> ExtensionData { get; set; } = new Dictionary<string, JToken>();

        public Root()
        {
        }

        /// <summary>
        /// Copies only the dirty flag; events, extension data and all other state start fresh.
        /// </summary>
        public Root(Root root)
            : this()
        {
            if (root != null)
            {
                m_isDirty = root.IsDirty;
            }
        }

        protected Root(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : this()
        {
            // GetString throws SerializationException if the "json" entry is absent; a null or
            // empty value leaves the object with its defaults.
            string s = info.GetString("json");
            if (!string.IsNullOrEmpty(s))
            {
                Newtonsoft.Json.JsonConvert.PopulateObject(s, this);
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public virtual bool IsDirty
        {
            get
            {
                return m_isDirty;
            }
        }

        /// <summary>
        /// Comparer&lt;T&gt;.Default needs T to implement IComparable when both values are
        /// non-null, or Compare throws. Example: with the field at 5, Set(ref field, 5) compares
        /// equal and returns false without an event.
        /// </summary>
        protected virtual bool Set<T>(ref T field, T value, bool setAsDirty = true, [CallerMemberName]string propertyName = "")
        {
            IComparer<T> comparer = Comparer<T>.Default;
            return this.Set(ref field, value, comparer, setAsDirty, propertyName);
        }

        protected virtual bool Set<T>(ref T? field, T? value, bool setAsDirty = true, [CallerMemberName]string propertyName = "")
             where T : struct
        {
            IComparer<T> comparer = Comparer<T>.Default;
            return this.Set(ref field, value, comparer, setAsDirty, propertyName);
        }

        /// <summary>
        /// A null comparer makes every call count as a change. The field is written before
        /// PropertyChanged fires, so handlers read the new value.
        /// </summary>
        protected virtual bool Set<T>(ref T field, T value, IComparer comparer, bool setAsDirty = true, [CallerMemberName]string propertyName = "")
        {
            if (comparer == null || comparer.Compare(field, value) != 0)
            {
                field = value;
                OnPropertyChanged(propertyName, setAsDirty);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null to null is no change; null to a value or back is a change without consulting the
        /// comparer.
        /// </summary>
        protected virtual bool Set<T>(ref T? field, T? value, IComparer comparer, bool setAsDirty = true, [CallerMemberName]string propertyName = "")
             where T : struct
        {
            if (field.HasValue != value.HasValue || ((value.HasValue) && (comparer == null || comparer.Compare(field.Value, value.Value) != 0)))
            {
                field = value;
                OnPropertyChanged(propertyName, setAsDirty);
                return true;
            }
            return false;
        }

        protected virtual bool Set<T>(ref T field, T value, IComparer<T> comparer, bool setAsDirty = true, [CallerMemberName]string propertyName = "")
        {
            if (comparer == null || comparer.Compare(field, value) != 0)
            {
                field = value;
                OnPropertyChanged(propertyName, setAsDirty);
                return true;
            }
            return false;
        }

        protected virtual bool Set<T>(ref T? field, T? value, IComparer<T> comparer, bool setAsDirty = true, [CallerMemberName]string propertyName = "")
              where T : struct
        {
            if (field.HasValue != value.HasValue || ((value.HasValue) && (comparer == null || comparer.Compare(field.Value, value.Value) != 0)))
            {
                field = value;
                OnPropertyChanged(propertyName, setAsDirty);
                return true;
            }
            return false;
        }

        public virtual void ResetDirty()
        {
            m_isDirty = false;
        }

        /// <summary>
        /// Marked JsonIgnore, so these values are not carried through the JSON that GetObjectData
        /// writes.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string ChangeUserName { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public string ChangeUserId { get; set; }

        protected void OnPropertyChanged(string name)
        {
            OnPropertyChanged(name, true);
        }

        /// <summary>
        /// Passing false notifies without dirtying; a true value stays set until ResetDirty.
        /// </summary>
        protected virtual void OnPropertyChanged(string name, bool setAsDirty)
        {
            if (setAsDirty)
            {
                m_isDirty = true;
            }
            // Copying the delegate first means a last subscriber leaving on another thread cannot
            // leave a null between the check and the call.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The key "json" must match the one the protected constructor reads.
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(this);
            info.AddValue("json", json);
        }
    }
}
