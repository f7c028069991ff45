using System;

namespace DataAccess
{
    public static partial class MwstCodesSrv
    {
        /// <summary>
        /// The rate of the code in force on the day; null when none is.
        /// </summary>
        public static _vatCodeValue GetActiveCodeValue(int vatCodeID, DateTime day)
        {
            return GetValueAt(vatCodeID, day);
        }
    }
}
