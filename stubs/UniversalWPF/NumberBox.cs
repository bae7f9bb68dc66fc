// Stand-in for the UniversalWPF package, which no registry here serves: only what SmartProtocol
// calls. An editable text box that shows its Value and reads what the user types back into it.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace UniversalWPF
{
    public class NumberBox : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(double), typeof(NumberBox),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((NumberBox)d).ShowValue()));

        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        private DecimalFormatter _NumberFormatter;
        /// <summary>
        /// Without a formatter the value shows as a plain number.
        /// </summary>
        public DecimalFormatter NumberFormatter
        {
            get => _NumberFormatter;
            set
            {
                _NumberFormatter = value;
                ShowValue();
            }
        }

        public NumberBox()
        {
            ShowValue();
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            ReadValue();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Enter)
            {
                ReadValue();
            }
        }

        /// <summary>
        /// Text that is not a number leaves Value as it was and shows it again.
        /// </summary>
        private void ReadValue()
        {
            double? parsed;
            if (NumberFormatter != null)
            {
                parsed = NumberFormatter.ParseDouble(Text);
            }
            else
            {
                double plain;
                parsed = double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out plain)
                    ? plain : (double?)null;
            }
            if (parsed.HasValue)
            {
                Value = parsed.Value;
            }
            ShowValue();
        }

        private void ShowValue()
        {
            Text = NumberFormatter != null
                ? NumberFormatter.Format(Value)
                : Value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
