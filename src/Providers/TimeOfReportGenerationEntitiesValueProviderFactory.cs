/*
 * Builds a provider of five entities that describe when a report was generated: the day, the month
 * name in genitive form, the year, the short time and the formatted UTC offset. Every value is
 * formatted with the given culture's format info.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Enterprise.Common;

namespace Enterprise.Notifications.Providers
{
    public static class TimeOfReportGenerationEntitiesValueProviderFactory
    {
        public static IEntityValueProvider CreateEntitiesValueProvider(DateTimeOffset dateTime, DateTimeFormatInfo dateTimeFormatInfo)
        {
            var calendar = dateTimeFormatInfo.Calendar;
            // The month comes from the format's own calendar, so it indexes that calendar's
            // genitive names; for example, month 3 reads MonthGenitiveNames[2].
            var monthOfGeneration = calendar.GetMonth(dateTime.DateTime);
            
            return new EntityValueProvider(new Dictionary<string, string>
            {
                { "DayOfMonthOfReportGeneration", dateTime.ToString("dd", dateTimeFormatInfo) },
                { "MonthNameDeclensionOfReportGeneration", dateTimeFormatInfo.MonthGenitiveNames[monthOfGeneration - 1] },
                { "YearOfReportGeneration", dateTime.ToString("yyyy", dateTimeFormatInfo) },
                { "TimeOfReportGeneration", dateTime.ToString("t", dateTimeFormatInfo) },
                { "ReportGenerationUtcOffset", dateTime.Offset.ToFormattedUtcOffset(dateTimeFormatInfo) }
            });
        }
    }
}
