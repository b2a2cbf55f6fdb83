/*
 * Stores named endorsement values of any type. The abstract base keeps a name and a boxed value.
 * It converts the value on read with Convert.ChangeType and offers a non-throwing TryGetValue. The
 * generic subclass gives a typed Value property over the same boxed storage. The keyed collection
 * indexes properties by Name. It serializes each item with its type name, so the right generic
 * subclass is rebuilt on read. It raises INotifyCollectionChanged events after each add, remove or
 * clear.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;

    [JsonObject(MemberSerialization.OptIn)]
    public abstract class EndorsementProperty
    {
        #region Properties
        [JsonProperty]
        public String Name { get; private set; }

        /// <summary>
        /// Serialized under the name "Value". When it is read back from JSON, a whole number
        /// arrives as a long, so reads convert it instead of casting.
        /// </summary>
        [JsonProperty("Value")]
        protected Object InnerValue { get; set; }
        #endregion Properties

        protected EndorsementProperty(String name)
            : this(name, null)
        { }

        protected EndorsementProperty(String name, Object value)
        {
            // Whitespace-only names are rejected as well. A valid Name is required because the
            // collection keys on it.
            if (String.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentNullException("name");
            }
            Name = name;
            InnerValue = value;
        }

        /// <summary>
        /// Example: an InnerValue of "42" gives 42 from Value&lt;int&gt;(). A null InnerValue gives
        /// null for a reference type. For a value type, a null InnerValue makes ChangeType throw.
        /// </summary>
        public virtual T Value<T>()
        {
            return (T)Convert.ChangeType(InnerValue, typeof(T));
        }

        /// <summary>
        /// Catches every conversion failure, such as a format error, an invalid cast or an
        /// overflow. In that case it returns false, and value holds default(T).
        /// </summary>
        public Boolean TryGetValue<T>(out T value)
        {
            Boolean success;

            try
            {
                value = Value<T>();
                success = true;
            }
            catch (Exception)
            {
                value = default(T);
                success = false;
            }

            return success;
        }
    }//End of Class EndorsementProperty

    public class EndorsementProperty<T> : EndorsementProperty
    {
        #region Properties
        /// <summary>
        /// The getter converts the stored value on each read. The setter stores the value
        /// unconverted.
        /// </summary>
        public T Value
        {
            get
            {
                return Value<T>();
            }
            set
            {
                InnerValue = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// Passes a fixed, non-blank name so that the base constructor's name check succeeds when
        /// Json.NET creates the instance.
        /// </summary>
        [JsonConstructor]
        private EndorsementProperty()
            : base("Newtonsoft Deserializer")
        { }

        public EndorsementProperty(String name)
            : this(name, default(T))
        { }

        public EndorsementProperty(String name, T value)
            : base(name, value)
        { }
    }//End of Class EndorsementProperty<TValue>

    /// <summary>
    /// TypeNameHandling.All writes a type name for each item. This is needed because the abstract
    /// item type cannot be created on read without it.
    /// </summary>
    [JsonArray(ItemTypeNameHandling = TypeNameHandling.All)]
    public class EndorsementPropertyCollection : KeyedCollection<String, EndorsementProperty>, INotifyCollectionChanged
    {
        /// <summary>
        /// Backing delegate for the explicitly implemented event. It is reachable only through an
        /// INotifyCollectionChanged reference.
        /// </summary>
        private NotifyCollectionChangedEventHandler _CollectionChanged;
        event NotifyCollectionChangedEventHandler INotifyCollectionChanged.CollectionChanged
        {
            add
            {
                _CollectionChanged += value;
            }
            remove
            {
                _CollectionChanged -= value;
            }
        }

        /// <summary>
        /// Returns this instance typed as the interface, so subclasses can reach the explicit
        /// event.
        /// </summary>
        protected INotifyCollectionChanged NotifyCollectionChanged
        {
            get
            {
                return this;
            }
        }

        public void AddRange(IEnumerable<EndorsementProperty> collection)
        {
            foreach (var element in collection)
            {
                Add(element);
            }
        }

        /// <summary>
        /// Raises Reset only after the items are gone, so handlers see the empty collection.
        /// </summary>
        protected override void ClearItems()
        {
            base.ClearItems();
            NotifyCleared();
        }

        /// <summary>
        /// Items are indexed by Name. KeyedCollection rejects a second item with the same Name and
        /// throws ArgumentException.
        /// </summary>
        protected override String GetKeyForItem(EndorsementProperty item)
        {
            return item.Name;
        }

        /// <summary>
        /// Notifies only after a successful insert, so a duplicate name throws and raises no Add
        /// event.
        /// </summary>
        protected override void InsertItem(int index, EndorsementProperty item)
        {
            base.InsertItem(index, item);
            NotifyAdded(item);
        }

        protected void NotifyAdded(EndorsementProperty item)
        {
            if (_CollectionChanged != null)
            {
                var eventArg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item);
                _CollectionChanged(this, eventArg);
            }
        }

        public void NotifyCleared()
        {
            if (_CollectionChanged != null)
            {
                var eventArg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
                _CollectionChanged(this, eventArg);
            }
        }

        protected void NotifyRemoved(EndorsementProperty item)
        {
            if (_CollectionChanged != null)
            {
                var eventArg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item);
                _CollectionChanged(this, eventArg);
            }
        }

        protected override void RemoveItem(int index)
        {
            // Captures the item before removal, because the Remove event needs it and the index no
            // longer points to it afterwards.
            EndorsementProperty item = Items[index];
            base.RemoveItem(index);
            NotifyRemoved(item);
        }
    }//End of Class EndorsementPropertyCollection
}
