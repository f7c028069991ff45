using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Commands
{
    /// <summary>
    /// F7: the form switches between "Wichtige Konten" and "Alle Konten".
    /// </summary>
    public class ShowHideAccountsCommnad : ICommand
    {
        public void Execute(IFormWithCircleContainers form)
        {
            if (form.accountListContainer != null && form.accountListContainer.CanMove)
                form.accountListContainer.MoveNext();
        }
    }
}
