using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAccess
{
    public static partial class MwstCodesSrv
    {
        /// <summary>
        /// The latest rate of the code that comes into force within the window (a null bound
        /// leaves that side open); null when there is none.
        /// </summary>
        public static _vatCodeValue GetCodeValue(int vatCodeID, DateTime? validFrom, DateTime? validTo)
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._vatCodeValues.Where(v => v.VatCodeID == vatCodeID).ToList()
                         .Where(v => (validFrom == null || v.ValidFrom >= validFrom) && (validTo == null || v.ValidFrom <= validTo))
                         .OrderByDescending(v => v.ValidFrom).FirstOrDefault();
            }
        }

        public static List<_vatCode> GetMWSTCodesFullList()
        {
            using (AlviroDataContext dc = FinanzData.Context())
            {
                return dc._vatCodes.OrderBy(c => c.Code).ToList();
            }
        }
    }
}
