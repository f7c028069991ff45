/*
 * Makes a clickable label act as a sort caption for a column. SetCaption styles the label and
 * stores the sorter. A click, whether from the user or from MakeClick, marks the label as the
 * current sort column and raises onChangeSortOrder with its sorter. It then sets an arrow image
 * from that sorter's order. Because the arrow is set after the event, it shows whatever order the
 * handler left on the sorter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alviro.Buchhaltung.Interfaceses;
using Alviro.Buchhaltung.Properties;

namespace Alviro.Buchhaltung.Controls.VoucherGrid
{
    public class SortableCaptionControl : Label
    {
        public ISortOpenBookings Sorter { get; private set; }
        public bool IsCurrentSortColumn;

        public event Action<SortableCaptionControl, ISortOpenBookings> onChangeSortOrder;

        public void SetCaption(string label, ISortOpenBookings sorter, bool showArrow)
        {
            // The trailing spaces widen the auto-sized label, which leaves room for the arrow
            // image aligned to the right.
            Text = label + "     ";
            Sorter = sorter;
            ForeColor = Color.DodgerBlue;
            AutoSize = true;
            Dock = DockStyle.Left;
            Margin = new Padding(0);
            TextAlign = ContentAlignment.MiddleLeft;
            Cursor = Cursors.Hand;
            ImageAlign = ContentAlignment.MiddleRight;

            IsCurrentSortColumn = showArrow;
            if (showArrow)
            {
                ChangeArrowInControlCaption();
            }
        }

        public void HideArrow()
        {
            this.Image = null;
            this.IsCurrentSortColumn = false;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // A caption without a sorter ignores clicks, so it never raises the event and never
            // gets the flag.
            if (this.Sorter == null)
            {
                return;
            }

            this.IsCurrentSortColumn = true;

            if (this.onChangeSortOrder != null)
            {
                this.onChangeSortOrder(this, this.Sorter);
            }

            this.ChangeArrowInControlCaption();
        }

        private void ChangeArrowInControlCaption()
        {
            // An ascending order shows arrow_down, and any other order shows arrow_up.
            if (this.Sorter.GetSortOrder() == SortOrder.ASC)
            {
                this.Image = Resources.arrow_down;
            }
            else
            {
                this.Image = Resources.arrow_up;
            }
        }
      
        /// <summary>
        /// Runs the same path as a user click, including the base click handling.
        /// </summary>
        internal void MakeClick()
        {
            this.OnClick(new EventArgs());
        }
    }
}
