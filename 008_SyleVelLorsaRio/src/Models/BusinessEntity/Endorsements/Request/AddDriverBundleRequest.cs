/*
 * Builds the request for adding a driver to an endorsement bundle and serializes it with Json.NET.
 * Only members marked JsonProperty are written, so the boolean convenience properties are never
 * serialized themselves. Each of them reads or sets one bit of the shared Options flags, and
 * Options is the value that goes out. DoesWorkFromHome also keeps a matching "WorkFromHome" entry
 * in EndorsementProperties. The constructor creates that collection and subscribes to its change
 * events, so additions to it reach OnEndorsementPropertyAdded.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SyleVel.LorsaRio.ExternalServices.Endorsements;
using SyleVel.LorsaRio.Models.Enums;
using System;
using System.Collections.Specialized;
using System.Linq;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
     [JsonObject(MemberSerialization.OptIn)]
    public class AddDriverBundleRequest
    {
        [JsonProperty]
        public BundleKey BundleKey { get; private set; }
        [JsonProperty]
        public int QuoteNumber { get; private set; }
        [JsonProperty]
        public string FirstName { get; set; }
        [JsonProperty]
        public string MiddleName { get; set; }
        [JsonProperty]
        public string LastName { get; set; }
        [JsonProperty]
        public string Suffix { get; set; }
        [JsonProperty]
        public DateTime BirthDate { get; set; }
        [JsonProperty]
        public string Gender { get; set; }
        [JsonProperty]
        public EmailAddress Email { get; set; }
        [JsonProperty]
        public PhoneNumber PhoneNumber { get; set; }
        [JsonProperty]
        public string MaritalStatus { get; set; }
        [JsonProperty]
        public string DriverStatus { get; set; }
        [JsonProperty]
        public License DriverLicense { get; private set; }
        [JsonProperty]
        public string Relationship { get; set; }
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public EndorsementPropertyCollection EndorsementProperties { get; private set; }
        public bool HasAccidents
        {
            get
            {
                return Options.HasFlag(EndorsementDriverFlags.AccidentViolations);
            }
            set
            {
                // Setting true ORs in only this bit and false clears only this bit, leaving other
                // flags alone; for example, if Options is GoodStudent, setting true gives
                // GoodStudent | AccidentViolations, and setting false returns to GoodStudent.
                Options = value ? Options | EndorsementDriverFlags.AccidentViolations : Options & ~EndorsementDriverFlags.AccidentViolations;
            }
        }
        public bool IsGoodStudent
        {
            get
            {
                return Options.HasFlag(EndorsementDriverFlags.GoodStudent);
            }
            set
            {
                Options = value ? Options | EndorsementDriverFlags.GoodStudent : Options & ~EndorsementDriverFlags.GoodStudent;
            }
        }
        public bool IsAwayStudent
        {
            get
            {
                return Options.HasFlag(EndorsementDriverFlags.StudentAway);
            }
            set
            {
                Options = value ? Options | EndorsementDriverFlags.StudentAway : Options & ~EndorsementDriverFlags.StudentAway;
            }
        }
        public bool IsNewDriver
        {
            get
            {
                return Options.HasFlag(EndorsementDriverFlags.NewDriver);
            }
            set
            {
                Options = value ? Options | EndorsementDriverFlags.NewDriver : Options & ~EndorsementDriverFlags.NewDriver;
            }
        }
        public bool IsCommercialDriver
        {
            get
            {
                return Options.HasFlag(EndorsementDriverFlags.CommercialDriver);
            }
            set
            {
                Options = value ? Options | EndorsementDriverFlags.CommercialDriver : Options & ~EndorsementDriverFlags.CommercialDriver;
            }
        }
        public bool DoesWorkFromHome
        {
            get
            {
                return Options.HasFlag(EndorsementDriverFlags.WorksFromHome);
            }
            set
            {
                // SingleOrDefault throws InvalidOperationException if more than one entry is named
                // "WorkFromHome", so the collection must hold at most one.
                var property = EndorsementProperties.SingleOrDefault(entry => entry.Name.Equals("WorkFromHome"));
                if(property != null)
                {
                    // Any existing entry is removed first, so repeated sets leave no duplicates
                    // and setting false leaves no entry.
                    EndorsementProperties.Remove(property);
                }
                if (value)
                {
                    property = new EndorsementProperty<bool>("WorkFromHome", value);
                    // The entry is added only for true, and the add raises the collection's change
                    // notification that EndorsementPropertiesChanged handles.
                    EndorsementProperties.Add(property);
                }
                // The flag is updated after the property list, and the getter reads only this
                // flag, not the list.
                Options = value ? Options | EndorsementDriverFlags.WorksFromHome : Options & ~EndorsementDriverFlags.WorksFromHome;
            }
        }
        /// <summary>
        /// Holds the bits behind all the boolean driver properties; it can be changed from outside
        /// only through them or through AddOption and RemoveOption.
        /// </summary>
        [JsonProperty(ItemConverterType =(typeof(StringEnumConverter)))]
        public EndorsementDriverFlags Options { get; private set; }
        public bool HasMatureDriverCourse
        {
            get
            {
                // True as soon as a course date is set, whatever the date is; it clears only when
                // the date is set back to null.
                return MatureDriverCourseDate.HasValue;
            }
        }
        [JsonProperty]
        public DateTime? MatureDriverCourseDate { get; set; }
        [JsonProperty]
        public int YearsOfExperience { get; set; }
        /// <summary>
        /// Accepts a combined value too, so several bits can be set in one call.
        /// </summary>
        public void AddOption(EndorsementDriverFlags option)
        {
            Options |= option;        }
        public void RemoveOption(EndorsementDriverFlags option)
        {
            // Clears every bit present in option and leaves the rest unchanged.
            Options &= ~option;
        }
        private void EndorsementPropertiesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
           // Only Add actions are forwarded, and only the first new item; if that item is not an
           // EndorsementProperty, the as cast passes null.
           if(e.Action == NotifyCollectionChangedAction.Add)
            {
                OnEndorsementPropertyAdded(e.NewItems[0] as EndorsementProperty);
            }
        }
       protected void OnEndorsementPropertyAdded(EndorsementProperty property)
        {

        }
        public AddDriverBundleRequest(BundleKey bundleKey, int quoteNumber)
        {
            // Only null is rejected here, and quoteNumber is not range-checked.
            if (bundleKey == null)
            {
                throw new ArgumentNullException(nameof(bundleKey));
            }
            BundleKey = bundleKey;
            QuoteNumber = quoteNumber;
            // The License constructor is internal, so code outside this assembly reaches a license
            // only through this instance.
            DriverLicense = new License();
            // The collection is created before the handler is attached, and the handler must be
            // attached before any add that should be forwarded.
            EndorsementProperties = new EndorsementPropertyCollection();
            ((INotifyCollectionChanged)EndorsementProperties).CollectionChanged += EndorsementPropertiesChanged;
        }

        [JsonObject(MemberSerialization.OptIn)]
        public class License
        {
            [JsonProperty]
            public string Number { get; set; }
            [JsonProperty]
            public string Status { get; set; }
            [JsonProperty]
            public string State { get; set; }
            /// <summary>
            /// Internal so callers outside the assembly cannot create their own License and must
            /// use DriverLicense.
            /// </summary>
            internal License() { }
        }
    }
}
