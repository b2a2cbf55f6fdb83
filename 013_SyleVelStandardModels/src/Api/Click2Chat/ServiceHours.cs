/*
 * Holds one day's service window as start and end TimeSpan values, with a holiday flag.
 */
using System;

namespace SyleVel.Standard.Models.Api.Click2Chat;

public class ServiceHours
{
	public bool IsHoliday { get; set; }

	public string DayOfWeek { get; set; }

	public TimeSpan StartTime { get; set; }

	public TimeSpan EndTime { get; set; }
}
