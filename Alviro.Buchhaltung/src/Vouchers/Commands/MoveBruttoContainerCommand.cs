using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Vouchers.Commands
{
    /// <summary>
    /// F9: the lines change to the next booking kind (Brutto, Netto, Ohne Steuer).
    /// </summary>
    public class MoveBruttoContainerCommand : ICommand
    {
        public void Execute(IFormWithCircleContainers form)
        {
            if (form.bruttoContainer != null && form.bruttoContainer.CanMove)
                form.bruttoContainer.MoveNext();
        }
    }
}
