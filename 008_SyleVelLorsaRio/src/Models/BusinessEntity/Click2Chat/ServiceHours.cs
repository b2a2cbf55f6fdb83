/*
 * Holds one entry of chat service hours: a day-of-week string, start and end times as strings, and
 * an IsHoliday flag, each assigned through the inherited Set helper. Because the times stay
 * strings, nothing here parses them, checks that StartTime comes before EndTime, or ties DayOfWeek
 * to the System.DayOfWeek enum.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Click2Chat
{
    public class ServiceHours : ChangeTrackingRoot
    {
        public ServiceHours() : base() { }

        public ServiceHours(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        private bool _isHoliday;
        private string _dayOfWeek;
        private string _startTime;
        private string _endTime;

        public bool IsHoliday
        {
            get
            {
                return _isHoliday;
            }
            set
            {
                Set(ref _isHoliday, value);
            }
        }
        public string DayOfWeek
        {
            get
            {
                return _dayOfWeek;
            }
            set
            {
                Set(ref _dayOfWeek, value);
            }
        }
        public string StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                Set(ref _startTime, value);
            }
        }
        public string EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                Set(ref _endTime, value);
            }
        }
    }

}
