using DevExpress.XtraGrid.Views.Grid;

namespace Alviro.Common.ExtensionMethods
{
    /// <summary>
    /// The conversions of the voucher forms.
    /// </summary>
    public static partial class ExtensionMethods
    {
        /// <summary>
        /// The text after the first symbol ("1030 Visa/Kunde Meier" with '/' gives "Kunde Meier");
        /// the whole text when the symbol is not in it.
        /// </summary>
        public static string CutAllBeforeSymbol(this string text, char symbol)
        {
            if (text == null)
                return string.Empty;
            int index = text.IndexOf(symbol);
            return index < 0 ? text : text.Substring(index + 1);
        }

        /// <summary>
        /// The row the cursor is on, as T (null when there is none or it is no T).
        /// </summary>
        public static T GetSelectedRow<T>(this GridView view) where T : class
        {
            return view.GetRow(view.FocusedRowHandle) as T;
        }
    }
}
