// Stand-in for the NationalInstruments Measurement Studio UI controls, written from this project's callers.
using System;

namespace NationalInstruments
{
    /// <summary>
    /// Dates on a graph are doubles: seconds since 01/01/1904 (the Mac timestamps of ServeurInfos).
    /// Back to DateTime, the value is rounded to the millisecond, so a date goes there and back unchanged.
    /// </summary>
    public static class DataConverter
    {
        private static readonly DateTime m_epoch = new DateTime(1904, 1, 1);

        public static object Convert(object value, Type conversionType)
        {
            if (value is DateTime && conversionType == typeof(double))
                return (((DateTime)value).Ticks - m_epoch.Ticks) / (double)TimeSpan.TicksPerSecond;
            if (conversionType == typeof(DateTime) && !(value is DateTime))
                return m_epoch.AddMilliseconds(Math.Round(System.Convert.ToDouble(value) * 1000.0));
            return System.Convert.ChangeType(value, conversionType);
        }
    }
}
