using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alviro.Buchhaltung.Interfaces;

namespace Alviro.Buchhaltung.Controls
{
    /// <summary>
    /// The second shelf of the booking screen: the voucher types of the chosen group. A click on a
    /// type reports its Ref.
    /// </summary>
    public class VoucherTypesCollection : UserControl
    {
        readonly FlowLayoutPanel items = new FlowLayoutPanel();
        readonly ToolTip toolTip = new ToolTip();

        public event Action<string> ItemClick;
        /// <summary>
        /// Raised when the list was reloaded without opening a voucher form.
        /// </summary>
        public event Action onSilentItemsReloadingFinished;

        public VoucherTypesCollection()
        {
            items.Dock = DockStyle.Fill;
            items.AutoScroll = true;
            items.BackColor = Color.Transparent;
            items.Padding = new Padding(4);
            Controls.Add(items);
        }

        /// <summary>
        /// Shows the types; with showFirstItem the first one is opened as if clicked.
        /// </summary>
        internal void ReloadItems(List<IVoucherListViewItem> voucherTypes, bool showFirstItem)
        {
            items.SuspendLayout();
            foreach (Control old in items.Controls)
                toolTip.SetToolTip(old, null);
            while (items.Controls.Count > 0)
                items.Controls[0].Dispose();
            foreach (IVoucherListViewItem type in voucherTypes)
            {
                var item = new Button
                {
                    Name = type.Ref,
                    Tag = type.Ref,
                    Text = type.VoucherName,
                    Size = new Size(150, 34),
                    Margin = new Padding(2),
                    FlatStyle = FlatStyle.Flat,
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = Color.White,
                    Cursor = Cursors.Hand
                };
                item.Click += item_Click;
                toolTip.SetToolTip(item, type.Tooltip);
                items.Controls.Add(item);
            }
            items.ResumeLayout();

            if (showFirstItem && voucherTypes.Count > 0)
            {
                item_Click(items.Controls[0], EventArgs.Empty);
            }
            else if (onSilentItemsReloadingFinished != null)
            {
                onSilentItemsReloadingFinished();
            }
        }

        /// <summary>
        /// Marks the type shown in the voucher form.
        /// </summary>
        public void SetItemChecked(string voucherTypeRef)
        {
            foreach (Control item in items.Controls)
            {
                item.BackColor = (string)item.Tag == voucherTypeRef ? Color.FromArgb(255, 226, 140) : Color.White;
            }
        }

        public void FocusFirstItem()
        {
            if (items.Controls.Count > 0)
                items.Controls[0].Focus();
        }

        void item_Click(object sender, EventArgs e)
        {
            string voucherTypeRef = (string)((Control)sender).Tag;
            SetItemChecked(voucherTypeRef);
            if (ItemClick != null)
                ItemClick(voucherTypeRef);
        }
    }
}
