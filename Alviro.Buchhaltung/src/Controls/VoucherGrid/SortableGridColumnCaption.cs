/*
 * Builds a one-row header strip of sortable caption controls separated by "/" labels and passes a
 * caption's sort request on to subscribers of onSort. Each AddCaption call appends one caption,
 * plus a separator before every caption but the first, and sizes the caption's column to its
 * preferred width. When a caption asks to sort, captions whose text differs from the sender's hide
 * their arrow.
 */
using System;

using System.Collections.Generic;

using System.Linq;


using System.Windows.Forms;

using System.Drawing;

using Alviro.Buchhaltung.Interfaceses;



namespace Alviro.Buchhaltung.Controls.VoucherGrid

{
    public partial class SortableGridColumnCaption : UserControl

    {

        public event Action<ISortOpenBookings> onSort;

        public List<SortableCaptionControl> Captions { get; private set; }



        public SortableGridColumnCaption()

        {

            InitializeComponent();

        }



        private Label CreateSeparator()

        {

            Label separator = new Label()

            {

                ForeColor = Color.DodgerBlue,

                Text = "/",

                AutoSize = true,

                Dock = DockStyle.Left,

                TextAlign = ContentAlignment.MiddleLeft

            };

            return separator;

        }



        public void AddCaption(string label, ISortOpenBookings sorter)

        {

            // The list is created on the first AddCaption, so Captions stays null until then.
            if (Captions==null)

            {

                Captions = new List<SortableCaptionControl>();

            }



            // The first caption gets no separator and reuses the designer's existing column style
            // instead of adding one.
            bool first = (Captions.Count == 0);

            SortableCaptionControl caption = new SortableCaptionControl();

            caption.SetCaption(label, sorter, first);

            caption.onChangeSortOrder+=new Action<SortableCaptionControl,ISortOpenBookings>(sortableCaptionControl_onChangeSortOrder);



            Captions.Add(caption);



            this.SuspendLayout();

            labelsContainer.ColumnCount++;



            if (!first)

            {

                Label separator = CreateSeparator();

                labelsContainer.Controls.Add(separator);

                labelsContainer.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

                labelsContainer.ColumnCount++;

            }



            labelsContainer.Controls.Add(caption);



            if (first)

            {

                // Overwrites the designer's 20-pixel column so the first caption fits its own
                // preferred width.
                labelsContainer.ColumnStyles[0].SizeType = SizeType.Absolute;

                labelsContainer.ColumnStyles[0].Width = caption.PreferredWidth;

            }

            else

            {

                labelsContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, caption.PreferredWidth));

            }

            

            // Layout was suspended so the panel lays out once after the separator, caption and
            // styles are all added.
            this.ResumeLayout(true);

            this.Refresh();



        }

        private void sortableCaptionControl_onChangeSortOrder(SortableCaptionControl sender, ISortOpenBookings sorter)

        {

            if (onSort != null)

            {

                onSort(sorter);

            }



            // Matching is by Text, so a caption that shares the sender's text keeps its arrow.
            foreach (SortableCaptionControl caption in Captions.Where(item => item.Text != sender.Text))

            {

                caption.HideArrow();

            }

        }

        

        internal void ClickOnCaption(int captionIndex)

        {

            // Only the null and empty cases are guarded; an index past the end still throws
            // ArgumentOutOfRangeException.
            if (Captions!= null && Captions.Count > 0)            

            {

                Captions[captionIndex].MakeClick();

            }

        }

    }

}
