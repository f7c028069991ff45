using System.Linq;

namespace DataAccess
{
    public static partial class global
    {
        /// <summary>
        /// The _company row of the open company, as every report prints it in its head.
        /// </summary>
        public static class CompanyRepository
        {
            public static _company GetCurrentCompany()
            {
                using (AlviroDataContext dc = FinanzData.Context())
                {
                    return dc._companies.FirstOrDefault();
                }
            }
        }
    }
}
