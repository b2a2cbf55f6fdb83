/*
 * Adds per-property change recording to Root's dirty flag and PropertyChanged notification. When
 * TrackChanges is on and a Set overload finds the old and new values different, ApplyChange
 * records the pair under the property name. This happens before the field is written and
 * OnPropertyChanged runs. Names are resolved to properties by reflection and cached per instance,
 * and only public properties without NoChangeTracking are recorded. AcceptChanges empties the
 * record and resets the dirty flag, while ModelState holds the new, deleted and cancelled flags
 * that the read-only properties expose.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Runtime.Serialization;
using SyleVel.Models;


namespace SyleVel.Models
{
	[Serializable]
	[DataContract(Namespace = "urn:SyleVel/Models/2016/05")]
	public abstract class ChangeTrackingRoot : Root, IChangeTracking
	{
		#region Member Variables

		/// <summary>
		/// Keyed case-insensitively by property name; each entry keeps the first OldValue and the
		/// latest NewValue.
		/// </summary>
		private ConcurrentDictionary<string, TrackedChange> m_changes = new ConcurrentDictionary<string, TrackedChange>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Per-instance cache of property lookups by name, which also stores failed lookups as
		/// null.
		/// </summary>
		private ConcurrentDictionary<string, PropertyInfo> m_props = new ConcurrentDictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
		private bool m_isIgnorePropertyChanged;

		#endregion

		#region Constructors
		
		[DataMember(EmitDefaultValue = false)]
		public ModelState ModelState { get; protected set; } = new ModelState();

		[DataMember(EmitDefaultValue = false)]
		public bool TrackChanges { get; set; } = true;

		public ChangeTrackingRoot() : this(true)
		{ }

		public ChangeTrackingRoot(ChangeTrackingRoot root) : this(root, true)
		{ }

		public ChangeTrackingRoot(Root root) : this(root, true)
		{ }

		public ChangeTrackingRoot(bool trackChanges)
		{
			Initialize(trackChanges);
		}

		/// <summary>
		/// With isIgnorePropertyChanged set, property changes raise no PropertyChanged event and
		/// leave IsDirty alone; they are still recorded when trackChanges is set.
		/// </summary>
		public ChangeTrackingRoot(bool trackChanges, bool isIgnorePropertyChanged) : this(trackChanges)
		{
			m_isIgnorePropertyChanged = isIgnorePropertyChanged;
		}

		/// <summary>
		/// Copies the source's recorded changes into new TrackedChange objects, so later edits on
		/// either instance leave the other's entries alone; the old and new values are copied as
		/// references.
		/// </summary>
		public ChangeTrackingRoot(ChangeTrackingRoot root, bool trackChanges)
			: base(root)
		{
			Initialize(trackChanges);
			// copy the changes, if its an actual new instance
			if (root != null && root.m_changes != null)
			{
				foreach (var kvp in root.m_changes)
				{
					m_changes.TryAdd(kvp.Key, new TrackedChange { NewValue = kvp.Value.NewValue, OldValue = kvp.Value.OldValue, PropertyName = kvp.Value.PropertyName });
				}
			}
		}

		public ChangeTrackingRoot(Root root, bool trackChanges)
			: base(root)
		{
			Initialize(trackChanges);
		}

		/// <summary>
		/// Field initializers run before the base constructor, so the dictionaries exist while Root
		/// fills the object from JSON; TrackChanges is then set to true whatever the JSON held.
		/// </summary>
		protected ChangeTrackingRoot(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			Initialize(true);
		}


		private void Initialize(bool trackOnCtor)
		{
			this.TrackChanges = trackOnCtor;
		}

		#endregion

		#region Properties

		[DataMember(EmitDefaultValue = false)]
		public IDictionary<string, TrackedChange> Changes
		{
			get { return m_changes; }
		}

		[Newtonsoft.Json.JsonIgnore]
		public virtual bool IsNew
		{ 
			get
			{
				return this.ModelState.IsNew;
			}
		}


		[Newtonsoft.Json.JsonIgnore]
		public virtual bool IsCancelled
		{ 
			get
			{
				return this.ModelState.IsCancelled;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public virtual bool IsDeleted
		{ 
			get
			{
				return this.ModelState.IsDeleted;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public virtual bool IsNotCancelledOrDeleted
		{ 
			get
			{
				return !ModelState.IsCancelled && !ModelState.IsDeleted;
			}
		}

		#endregion

		#region Methods
		/// <summary>
		/// Each key is the JsonProperty name when useJsonNames is set and that name is non-empty,
		/// else the CLR name; Dictionary.Add throws if two changes resolve to the same name.
		/// </summary>
		public IDictionary<string, TrackedChange> GetChangedProperties(bool useJsonNames)
		{
			var changes = new Dictionary<string, TrackedChange>();
			foreach (var entry in m_changes)
			{
				changes.Add(GetPropertyName(useJsonNames, GetProperty(entry.Key)), entry.Value);
			}

			return changes;
		}

		public IDictionary<string, object> GetChangedValues(bool useJsonNames)
		{
			return GetChangedProperties(useJsonNames).ToDictionary(x => x.Key, y => y.Value.NewValue);
		}

		/// <summary>
		/// A null comparer treats every assignment as a change. The old value is recorded before
		/// the field is overwritten, and the notification comes last.
		/// </summary>
		protected override bool Set<T>(ref T field, T value, IComparer comparer, bool setAsDirty = true, [CallerMemberName]string propertyName = "")
		{
			if (comparer == null || comparer.Compare(field, value) != 0)
			{
				if (TrackChanges)
					ApplyChange(propertyName, field, value);
				field = value;
				OnPropertyChanged(propertyName, setAsDirty);
				return true;
			}
			return false;
		}

		/// <summary>
		/// A change is a switch between null and a value, or two values the comparer finds
		/// different; two nulls are no change.
		/// </summary>
		protected override bool Set<T>(ref T? field, T? value, IComparer comparer, bool setAsDirty = true, [CallerMemberName]string propertyName = "")
		{
			if (field.HasValue != value.HasValue || (value.HasValue && (comparer == null || comparer.Compare(field.Value, value.Value) != 0)))
			{
				if (TrackChanges)
					ApplyChange(propertyName, field, value);
				field = value;
				OnPropertyChanged(propertyName, setAsDirty);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Root's comparer-less Set overloads call this overload virtually, so changes made through
		/// them are tracked too.
		/// </summary>
		protected override bool Set<T>(ref T field, T value, IComparer<T> comparer, bool setAsDirty = true, [CallerMemberName]string propertyName = "")
		{
			if (comparer == null || comparer.Compare(field, value) != 0)
			{
				if (TrackChanges)
					ApplyChange(propertyName, field, value);

				field = value;
				OnPropertyChanged(propertyName, setAsDirty);
				return true;
			}
			return false;
		}

		protected override bool Set<T>(ref T? field, T? value, IComparer<T> comparer, bool setAsDirty = true, [CallerMemberName]string propertyName = "")
		{
			if (field.HasValue != value.HasValue || (value.HasValue && (comparer == null || comparer.Compare(field.Value, value.Value) != 0)))
			{
				if (TrackChanges)
					ApplyChange(propertyName, field, value);

				field = value;
				OnPropertyChanged(propertyName, setAsDirty);
				return true;
			}
			return false;
		}

		/// <summary>
		/// For object-valued members: the new value is stored and the object marked dirty, with no
		/// comparison and no entry in Changes.
		/// </summary>
		protected void SetDirty<T>(ref T field, T value, [CallerMemberName]string propertyName = "")
		{
			field = value;
			OnPropertyChanged(propertyName, true);
		}

		protected override void OnPropertyChanged(string name, bool setAsDirty)
		{
			if (!m_isIgnorePropertyChanged)
				base.OnPropertyChanged(name, setAsDirty);
		}

		/// <summary>
		/// Example: Name set from "a" to "b" and then to "c" leaves OldValue "a" and NewValue "c".
		/// Setting it back to "a" keeps the entry, so IsChanged stays true.
		/// </summary>
		protected void ApplyChange<T>(string propertyName, T oldValue, T newValue)
		{
			var info = GetProperty(propertyName);


			if (info != null && !HasNoTrackAttribute(info))
			{
				var change = m_changes.GetOrAdd(propertyName, key => new TrackedChange() { PropertyName = propertyName, OldValue = oldValue, NewValue = newValue });
				change.NewValue = newValue;

				m_changes.AddOrUpdate(propertyName, change, (key, orig) => change);

			}
		}


		/// <summary>
		/// GetRuntimeProperty searches the runtime type, so public properties declared on
		/// subclasses are found.
		/// </summary>
		private PropertyInfo GetProperty(string propertyName)
		{
			return m_props.GetOrAdd(propertyName, key => this.GetType().GetRuntimeProperty(propertyName));
		}

		private static string GetPropertyName(bool useJsonName, PropertyInfo propInfo)
		{
			if (useJsonName)
			{
				var attrib = propInfo.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>();

				if (attrib != null)
					if (!string.IsNullOrEmpty(attrib.PropertyName))
						return attrib.PropertyName;
			}

			return propInfo.Name;

		}

		private static bool HasNoTrackAttribute(PropertyInfo propInfo)
		{
			var attrib = propInfo.GetCustomAttribute<NoChangeTrackingAttribute>();

			return attrib != null;
		}

		/// <summary>
		/// Can differ from IsDirty: SetDirty marks the object dirty without adding an entry, and
		/// the ignore flag records entries without marking it dirty.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public bool IsChanged
		{
			get { return m_changes.Count > 0; }
		}

		/// <summary>
		/// Clears the recorded changes and the dirty flag together, and raises no PropertyChanged
		/// event.
		/// </summary>
		public void AcceptChanges()
		{
			m_changes.Clear();
			ResetDirty();
		}
		#endregion
	}

	/// <summary>
	/// Properties with this attribute are still set and notified but get no entry in Changes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
	public class NoChangeTrackingAttribute : Attribute
	{
	}

	/// <summary>
	/// Holds one property's first old value and latest new value, both boxed as object.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "urn:SyleVel/Models/2016/05")]
	public class TrackedChange
	{
		[DataMember(EmitDefaultValue = false)]
		public string PropertyName { get; set; }
		[DataMember(EmitDefaultValue = false)]
		public object OldValue { get; set; }
		[DataMember(EmitDefaultValue = false)]
		public object NewValue { get; set; }
	}
}
