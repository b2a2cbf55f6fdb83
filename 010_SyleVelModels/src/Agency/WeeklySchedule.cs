/*
 * One agent's weekly opening hours, held as a dictionary from DayOfWeek to DailySchedule that the
 * parameterless constructor creates empty.
 */
using System;
using System.Collections.Generic;
using SyleVel.Extensions;
using SyleVel.Models.Accounting;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SyleVel.Models.Agency
{
    [DataContract( Namespace = "http://SyleVel.Models/Agency/" )]
    [Serializable]
    public class WeeklySchedule
        : Root
    {
        public WeeklySchedule( ) : base()
        {
            this.HoursOfOperation = new Dictionary<DayOfWeek, DailySchedule>( );
        }

        protected WeeklySchedule(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }

        #region PUBLIC PROPERTIES
        [DataMember]
        public int AgentId { get; set; }
        /// <summary>
        /// Keyed by DayOfWeek, so each weekday appears at most once and a day without an entry has
        /// no schedule. The public setter lets callers replace the whole dictionary.
        /// </summary>
        [DataMember]
        public IDictionary<DayOfWeek, DailySchedule> HoursOfOperation { get; set; }
        #endregion PUBLIC PROPERTIES
    }
}
