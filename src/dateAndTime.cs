using System;
using System.Globalization;

namespace JT65LogView
{
    public class dateAndTime
    {
        /// <summary>
        /// yyyyMMdd as yyyy-MM-dd; any other text is given back as it is.
        /// </summary>
        public string formatDate(string adifDate)
        {
            if (adifDate.Length != 8)
            {
                return adifDate;
            }
            return adifDate.Substring(0, 4) + "-" + adifDate.Substring(4, 2) + "-" + adifDate.Substring(6, 2);
        }

        /// <summary>
        /// Date (yyyy-MM-dd) and time (HH:mm) as one text that sorts in date order.
        /// </summary>
        public string strToDT(string qsoDate, string qsoTime)
        {
            return qsoDate + " " + qsoTime;
        }

        public bool isValidDate(string qsoDate)
        {
            DateTime parsed;
            return DateTime.TryParseExact(qsoDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed);
        }

        /// <summary>
        /// 24 hour HH:mm
        /// </summary>
        public bool IsValidTime(string qsoTime)
        {
            DateTime parsed;
            return DateTime.TryParseExact(qsoTime, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed);
        }
    }
}
