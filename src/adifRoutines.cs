using System;

namespace JT65LogView
{
    /// <summary>
    /// Reads fields out of one ADIF record, such as "&lt;CALL:5&gt;K1ABC&lt;BAND:3&gt;20M".
    /// </summary>
    public class adifRoutines
    {
        // Separates the fields of one worked-before line (frmShowWorked splits on char 164)
        public string adifSplitString = Convert.ToChar(164).ToString();

        dateAndTime DT = new dateAndTime();

        /// <summary>
        /// The value of &lt;TAG:length&gt; or &lt;TAG:length:type&gt; as written, the tag found
        /// whatever its case; empty when the tag is absent or its length is not a number.
        /// </summary>
        public string getAdifItem(string adifTag, string adifRecord)
        {
            int tagPos = adifRecord.IndexOf("<" + adifTag + ":", StringComparison.OrdinalIgnoreCase);

            if (tagPos == -1)
            {
                return string.Empty;
            }

            int lenPos = tagPos + adifTag.Length + 2;
            int endPos = adifRecord.IndexOf(">", lenPos);

            if (endPos == -1)
            {
                return string.Empty;
            }

            // "5:D" holds a type after the length
            string lenText = adifRecord.Substring(lenPos, endPos - lenPos).Split(':')[0];
            int valueLen;

            if (!int.TryParse(lenText.Trim(), out valueLen))
            {
                return string.Empty;
            }

            valueLen = Math.Min(valueLen, adifRecord.Length - endPos - 1);

            return adifRecord.Substring(endPos + 1, valueLen);
        }

        /// <summary>
        /// QSO_DATE as yyyy-MM-dd
        /// </summary>
        public string getQSOdate(string adifRecord)
        {
            return DT.formatDate(getAdifItem("QSO_DATE", adifRecord).Trim());
        }

        /// <summary>
        /// TIME_ON (HHMM or HHMMSS) as HH:mm
        /// </summary>
        public string getQSOtime_ON(string adifRecord)
        {
            return formatTime(getAdifItem("TIME_ON", adifRecord).Trim());
        }

        /// <summary>
        /// TIME_OFF (HHMM or HHMMSS) as HH:mm
        /// </summary>
        public string getQSOtime_OFF(string adifRecord)
        {
            return formatTime(getAdifItem("TIME_OFF", adifRecord).Trim());
        }

        private string formatTime(string adifTime)
        {
            if (adifTime.Length < 4)
            {
                return adifTime;
            }
            return adifTime.Substring(0, 2) + ":" + adifTime.Substring(2, 2);
        }
    }
}
