using System;
using System.Windows.Forms;
using Alviro.Common.Utils;

namespace Alviro.Common.Controls
{
    /// <summary>
    /// A right-aligned text box for an amount in the Swiss format (1'234.50); Amount is the value.
    /// </summary>
    public class amountBox : TextBox
    {
        decimal amount;

        public event EventHandler AmountChanged;

        public amountBox()
        {
            TextAlign = HorizontalAlignment.Right;
            Text = FormatProvider.DecimalToString(0m);
        }

        public decimal Amount
        {
            get { return amount; }
            set
            {
                amount = value;
                Text = FormatProvider.DecimalToString(value);
                if (AmountChanged != null)
                    AmountChanged(this, EventArgs.Empty);
            }
        }

        public bool IsReadOnly
        {
            get { return ReadOnly; }
            set
            {
                ReadOnly = value;
                TabStop = !value;
            }
        }

        /// <summary>
        /// A typed amount is taken on leaving the box; text that is no amount is reset to the last
        /// amount.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
            decimal typed;
            try
            {
                typed = FormatProvider.StringToDecimal(Text);
            }
            catch (FormatException)
            {
                typed = amount;
            }
            Amount = typed;
        }
    }
}
