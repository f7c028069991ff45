using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alviro.Common.Utils
{
    /// <summary>
    /// Binds a property of each control to the member of the data source that the control's Tag
    /// (or another property named by tagProperty) names.
    /// </summary>
    public static class DataToControlBinder
    {
        public static void BindFields(string controlProperty, object dataSource, string tagProperty, params Control[] controls)
        {
            Bind(controlProperty, dataSource, tagProperty, null, controls);
        }

        public static void BindNumberFormattedFields(string controlProperty, object dataSource, string tagProperty, params Control[] controls)
        {
            Bind(controlProperty, dataSource, tagProperty, "N2", controls);
        }

        private static void Bind(string controlProperty, object dataSource, string tagProperty, string format, Control[] controls)
        {
            foreach (Control control in controls)
            {
                var member = control.GetType().GetProperty(tagProperty).GetValue(control, null) as string;
                if (string.IsNullOrEmpty(member))
                    continue;
                control.DataBindings.Clear();
                // A formatted number is shown only; it is not parsed back into the source.
                var binding = new Binding(controlProperty, dataSource, member, format != null,
                                          format != null ? DataSourceUpdateMode.Never : DataSourceUpdateMode.OnPropertyChanged, null, format);
                control.DataBindings.Add(binding);
                // Mono's binding neither applies the format nor follows INotifyPropertyChanged.
                if (format != null)
                    binding.Format += (s, e) => { if (e.Value is IFormattable) e.Value = ((IFormattable)e.Value).ToString(format, null); };
                var notifying = dataSource as INotifyPropertyChanged;
                if (notifying != null)
                    notifying.PropertyChanged += (s, e) => { if (e.PropertyName == member && !control.IsDisposed) binding.ReadValue(); };
                binding.ReadValue();
            }
        }
    }
}
