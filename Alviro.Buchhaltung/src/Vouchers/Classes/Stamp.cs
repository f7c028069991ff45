/*
 * Holds a stamp's name, active flag and account number.
 */
namespace Alviro.Buchhaltung.Vouchers.Classes
{
    internal class Stamp
    {
        public string StampName { get; set; }

        public bool IsActive { get; set; }

        public string AccountNumber { get; set; }
    }
}
