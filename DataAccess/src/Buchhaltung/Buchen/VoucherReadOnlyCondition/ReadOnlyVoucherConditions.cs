namespace DataAccess.Buchhaltung.Buchen.VoucherReadOnlyCondition
{
    /// <summary>
    /// Whether no voucher can be booked in the company any more; Pass is true when locked.
    /// </summary>
    public interface IReadOnlyVoucherCondition
    {
        bool Pass();

        string Message { get; }
    }

    /// <summary>
    /// Locked when the active year is closed, or (with VAT) when its last VAT period is settled:
    /// the 4th quarter, for a Saldosatz company the 2nd semester.
    /// </summary>
    public abstract class ReadOnlyVoucherCondition : IReadOnlyVoucherCondition
    {
        private readonly int lastPeriod;
        private string message = string.Empty;

        protected ReadOnlyVoucherCondition(int lastPeriod)
        {
            this.lastPeriod = lastPeriod;
        }

        public string Message
        {
            get { return message; }
        }

        public bool Pass()
        {
            _viewYear year = YearsSrv.GetAktiveYear();
            if (year == null || year.IsClosed)
            {
                message = "Das Geschäftsjahr ist abgeschlossen. Es können keine Belege mehr gebucht werden.";
                return true;
            }
            if (lastPeriod > 0 && year.ClosedPeriod >= lastPeriod)
            {
                message = "Alle MWST-Perioden des Geschäftsjahres sind abgerechnet. Es können keine Belege mehr gebucht werden.";
                return true;
            }
            message = string.Empty;
            return false;
        }
    }

    public class ReadOnlyVoucherNormalCompany : ReadOnlyVoucherCondition
    {
        public ReadOnlyVoucherNormalCompany()
            : base(4)
        {
        }
    }

    public class ReadOnlyVoucherSaldosatzCompany : ReadOnlyVoucherCondition
    {
        public ReadOnlyVoucherSaldosatzCompany()
            : base(2)
        {
        }
    }

    public class ReadOnlyVoucherOhneSteuerCompany : ReadOnlyVoucherCondition
    {
        public ReadOnlyVoucherOhneSteuerCompany()
            : base(0)
        {
        }
    }
}
