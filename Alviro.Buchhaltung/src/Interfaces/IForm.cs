/*
 * Form actions: print, two booking variants returning bool, and adding or deleting a line.
 */
namespace Alviro.Buchhaltung.Interfaces
{
    public interface IForm
    {
        void PrintVoucher();
        bool BookVoucher();
        bool BookKreditkarte();
        void NewLine();
        void DeleteLine();
    }
}
