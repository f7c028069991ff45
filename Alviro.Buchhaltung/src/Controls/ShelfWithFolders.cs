/*
 * Shows the four voucher groups as a 2x2 grid of flat buttons acting as folders. A click first
 * recolours all buttons so that only the clicked one is highlighted, then records it as the
 * checked folder, then raises CheckedFolderChanged with the button's Name. The constructor checks
 * "einnahmen" through the same recolouring path but raises no event, so CheckedFolder is set
 * before the first click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alviro.Buchhaltung.Controls
{
    /// <summary>
    /// The top shelf of the booking screen: one folder per voucher group. A click checks the folder
    /// and reports its name (the group name of the voucher catalogue).
    /// </summary>
    public class ShelfWithFolders : UserControl
    {
        /// <summary>
        /// Each row is the Name the folder reports, followed by its visible Text; the row order
        /// also sets the grid position.
        /// </summary>
        static readonly string[,] folders =
        {
            { "einnahmen", "Einnahmen" },
            { "ausgaben", "Ausgaben" },
            { "mitarbeiter", "Mitarbeiter" },
            { "abschluss", "Abschluss" }
        };

        readonly TableLayoutPanel layout = new TableLayoutPanel();
        Control checkedFolder;

        public event Action<string> CheckedFolderChanged;

        public ShelfWithFolders()
        {
            layout.Dock = DockStyle.Fill;
            layout.ColumnCount = 2;
            layout.RowCount = 2;
            layout.BackColor = Color.Transparent;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            // The folder count comes from the array's first dimension, so a group added to the
            // table gets a button without other changes here.
            for (int i = 0; i < folders.GetLength(0); i++)
            {
                var folder = new Button
                {
                    Name = folders[i, 0],
                    Text = folders[i, 1],
                    Dock = DockStyle.Fill,
                    Margin = new Padding(6),
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font("Arial", 10F, FontStyle.Bold),
                    Cursor = Cursors.Hand
                };
                folder.Click += folder_Click;
                // Column is i % 2 and row is i / 2: index 0 goes top-left, 1 top-right, 2
                // bottom-left and 3 bottom-right.
                layout.Controls.Add(folder, i % 2, i / 2);
            }
            Controls.Add(layout);
            // Runs after all buttons are in layout.Controls, because ShowFolderAsChecked only
            // searches that collection.
            ShowFolderAsChecked("einnahmen");
        }

        /// <summary>
        /// The checked folder; its Name is the group name.
        /// </summary>
        public Control CheckedFolder
        {
            get { return checkedFolder; }
        }

        /// <summary>
        /// Checks the folder without reporting it.
        /// </summary>
        public void ShowFolderAsChecked(string folderName)
        {
            foreach (Control folder in layout.Controls)
            {
                // Names are compared exactly. A name that matches no folder greys every button but
                // leaves checkedFolder pointing at the previous folder.
                bool isChecked = folder.Name == folderName;
                folder.BackColor = isChecked ? Color.FromArgb(255, 226, 140) : Color.FromArgb(245, 240, 225);
                if (isChecked)
                    checkedFolder = folder;
            }
        }

        void folder_Click(object sender, EventArgs e)
        {
            var folder = (Control)sender;
            ShowFolderAsChecked(folder.Name);
            // The event fires after the recolouring, so a handler that reads CheckedFolder already
            // sees the clicked folder.
            if (CheckedFolderChanged != null)
                CheckedFolderChanged(folder.Name);
        }
    }
}
