using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Liabrary
{
    // Binds an entry control to a field of the screen's bindingSource the way the screens read it
    // back: empty text or no choice for a null field, and a date mask ("  /  /") left empty for a
    // null date.
    public static class ScreenBinding
    {
        public static void Bind(Control ctrl, string cProperty, BindingSource bindingSource, string cField, string cFormat = "")
        {
            ctrl.DataBindings.Add(new Field(ctrl, cProperty, bindingSource, cField, cFormat));
        }

        // The field is written when its control is validated (left, or the form validated on
        // Save), and only when the control's value changed since the field was shown in it, as
        // Windows Forms' binding does (Mono's writes every control it validates, which puts the
        // blanks a control still shows over values the code has written into the document). A
        // control property without a Changed event cannot tell, so it is always written. A value
        // that does not parse keeps the focus in the control.
        public class Field : Binding
        {
            private readonly bool lTracked;
            private bool lShowing;
            private bool lChanged;
            private bool lFailed;

            public Field(Control ctrl, string cProperty, object dataSource, string cField, string cFormat)
                : base(cProperty, dataSource, cField, true, DataSourceUpdateMode.Never, cProperty == "Text" ? (object)"" : null, cFormat)
            {
                DataSourceNullValue = null;
                // Mono's constructor leaves formatting off whatever it is given (the format was not
                // applied, and no BindingComplete told when the field was shown).
                FormattingEnabled = true;
                EventDescriptor changed = TypeDescriptor.GetEvents(ctrl)[cProperty + "Changed"];
                lTracked = changed != null && changed.EventType == typeof(EventHandler);
                if (lTracked)
                    changed.AddEventHandler(ctrl, new EventHandler((sender, e) => lChanged |= !lShowing));
                ctrl.Validating += (sender, e) => e.Cancel = !WriteChanged();
            }

            // Writes the field when the control's value changed; false when it does not parse.
            public bool WriteChanged()
            {
                if (lTracked && !lChanged)
                    return true;
                lFailed = false;
                WriteValue();
                lChanged = lFailed;
                return !lFailed;
            }

            protected override void OnFormat(ConvertEventArgs cevent)
            {
                lShowing = true;
                base.OnFormat(cevent);
            }

            protected override void OnParse(ConvertEventArgs cevent)
            {
                if (Control is MaskedTextBox && Extension.Tostring(cevent.Value).Replace("/", "").Trim() == "")
                    cevent.Value = null;
                base.OnParse(cevent);
            }

            protected override void OnBindingComplete(BindingCompleteEventArgs e)
            {
                if (e.BindingCompleteContext == BindingCompleteContext.ControlUpdate)
                    lShowing = lChanged = false;
                else
                    lFailed = e.BindingCompleteState != BindingCompleteState.Success;
                base.OnBindingComplete(e);
            }
        }
    }
}
