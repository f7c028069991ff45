namespace Alviro.Buchhaltung.Vouchers.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Alviro.Common.ExtensionMethods;
    using Alviro.Common.Controls.Adresses;
    using Alviro.Controls;

    /// <summary>
    /// Represents a class that is used for locking controls in different Forms of Invoice.
    /// Replaces(if needed)Input control with label, and if it is not possible nd replace Control dix Enable = false;
    /// </summary>
    public static class ControlsLocker
    {
        /// <summary>
        /// Default action if there is not in dacalared. 
        /// </summary>
        static Action<Control> DefaultAction = (c) => 
            {
                c.Enabled = false;
            };

        /// <summary>
        /// Action corresponding to the Type of the Control.
        /// </summary>
        static Dictionary<string, Action<Control>> actions = new Dictionary<string, Action<Control>>();

        /// <summary>
        /// Initializes static members of the <see cref="ControlsLocker" /> class.
        /// </summary>
        static ControlsLocker()
        {
            // Keys are the runtime type name, so a subclass with another name falls back to the
            // default action.
            actions.Add("TextBox", ControlsLocker.Lock);
            actions.Add("DateTimePicker", ControlsLocker.Lock);
            actions.Add("VoucherGridControl", (ctrl) =>
                        {
                            ctrl.As<VoucherGridControl>().DefaultView.As<VoucherGridView>().ToReadOnly();
                        });
            actions.Add("CustomerInfoBox", (ctrl) =>
                        {
                            ctrl.As<CustomerInfoBox>().ReadOnlyMode = true;
                        });
        }

        /// <summary>
        /// Locks the given controls with the action registered for their type.
        /// </summary>
        /// <param name="controlsToLock">The controls to be locked.</param>
        public static void Lock(List<Control> controlsToLock)
        {
            if (controlsToLock == null)
            {
                return;
            }

            foreach (var each in controlsToLock)
            {
                string type = each.GetType().Name;
                // TryGetValue sets lockAction to null when the type is not registered, so the
                // default has to be applied again below.
                Action<Control> lockAction = DefaultAction;
                actions.TryGetValue(type, out lockAction);

                (lockAction ?? DefaultAction).Invoke(each);
            }
        }

        /// <summary>
        /// Replaces the control by a label if possible, else disables it.
        /// </summary>
        /// <param name="ctrl">The CTRL.</param>
        private static void Lock(Control ctrl) 
        {
            // Assumes the control has a parent; only controls inside a TableLayoutPanel can be
            // swapped for a label.
            var parentTableLayoutPanel = ctrl.Parent.As<TableLayoutPanel>();

            if (parentTableLayoutPanel != null)
            {
                ReplaceControlWithLabel(ctrl, parentTableLayoutPanel);
            }
            else 
            {
                ctrl.Enabled = false;
            }
        }

        private static void ReplaceControlWithLabel(Control ctrl, TableLayoutPanel parentlPanel)
        {
            // Row and column are read before removal, because they are lost once the control
            // leaves the panel.
            var lockedRow = parentlPanel.GetRow(ctrl);
            var lockedColumn = parentlPanel.GetColumn(ctrl);
            Label replacingLabel = new Label();

            if (ctrl.DataBindings.Count > 0)
            {
                // Only the first binding is moved to the label, and the label always binds to its
                // Text property.
                Binding bindedData = ctrl.DataBindings[0];
                ctrl.DataBindings.Remove(bindedData);
                replacingLabel.DataBindings.Add(new Binding("Text",
                                        bindedData.DataSource, bindedData.BindingMemberInfo.BindingMember));
                // Bound values arrive as text, so dates are shortened on every change.
                replacingLabel.TextChanged += new EventHandler(lb_TextChanged);
            }
            else
            {
                replacingLabel.Text = ctrl.Text;
            }

            parentlPanel.Controls.Remove(ctrl);
            parentlPanel.Controls.Add(replacingLabel, lockedColumn, lockedRow);
            replacingLabel.Dock = DockStyle.Fill;
            replacingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        private static void lb_TextChanged(object sender, EventArgs e)
        {
            Control theLabel = sender as Control;
            DateTime changedDate;

            if (theLabel != null && DateTime.TryParse(theLabel.Text, out changedDate))
            {
                // Setting Text raises TextChanged again; the short date parses again and sets the
                // same text, so the loop ends.
                theLabel.Text = changedDate.ToShortDateString();
            }
        }
    }
}
