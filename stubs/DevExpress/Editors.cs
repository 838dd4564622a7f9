// Stand-in for DevExpress XtraEditors: each editor is the plain WinForms control it resembles, with the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; }
        public string Description { get; }

        public override string ToString()
        {
            return Description;
        }
    }

    public class OpenLinkEventArgs : EventArgs
    {
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class SimpleButton : Button
    {
    }

    public class PanelControl : Panel
    {
    }

    public class GroupControl : GroupBox
    {
    }

    public class SplitContainerControl : SplitContainer
    {
    }

    public class ListBoxControl : ListBox
    {
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            AutoSize = true;
        }
    }

    public class AppearanceObject
    {
        private readonly Control _owner;

        public AppearanceObject(Control owner)
        {
            _owner = owner;
        }

        public Color ForeColor
        {
            get { return _owner.ForeColor; }
            set { _owner.ForeColor = value; }
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            AppearanceReadOnly = new AppearanceObject(this);
            TextChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }

        public event EventHandler EditValueChanged;

        /// <summary>
        /// Returns the editor itself, so its settings are made on the control; in DevExpress,
        /// Properties is a separate repository item object.
        /// </summary>
        public TextEdit Properties
        {
            get { return this; }
        }

        public AppearanceObject AppearanceReadOnly { get; }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    public class SpinEdit : NumericUpDown
    {
    }

    public class ProgressBarControl : ProgressBar
    {
        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Min(Maximum, Convert.ToInt32(value)); }
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            // Typing into the box is blocked here, whereas a DevExpress ComboBoxEdit accepts typed
            // text by default.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public ComboBoxEdit Properties
        {
            get { return this; }
        }
    }

    public class LookUpEdit : ComboBoxEdit
    {
    }

    public class HyperLinkEdit : LinkLabel
    {
        public HyperLinkEdit()
        {
            LinkClicked += (s, e) => OpenLink?.Invoke(this, new OpenLinkEventArgs());
        }

        public event OpenLinkEventHandler OpenLink;
    }

    /// <summary>
    /// A panel of radio buttons, one per item; SelectedIndex is the checked one.
    /// </summary>
    public class RadioGroup : Panel
    {
        private int _selectedIndex = -1;

        public RadioGroup()
        {
            Items = new RadioGroupItemCollection(this);
        }

        public event EventHandler SelectedIndexChanged;

        public RadioGroup Properties
        {
            get { return this; }
        }

        public RadioGroupItemCollection Items { get; }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (_selectedIndex == value)
                {
                    return;
                }
                _selectedIndex = value;
                foreach (RadioButton button in Controls)
                {
                    button.Checked = (int)button.Tag == value;
                }
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void AddButton(RadioGroupItem item)
        {
            var button = new RadioButton { Text = item.Description, Tag = Controls.Count, Dock = DockStyle.Top, AutoSize = true };
            button.CheckedChanged += (s, e) =>
            {
                if (button.Checked)
                {
                    SelectedIndex = (int)button.Tag;
                }
            };
            Controls.Add(button);
            button.BringToFront();
        }
    }

    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        private readonly RadioGroup _owner;

        public RadioGroupItemCollection(RadioGroup owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Only AddRange creates buttons. An item added through the inherited Add or Insert, or
        /// through a List&lt;RadioGroupItem&gt; reference, appears in Items but not on screen,
        /// whereas DevExpress shows items however they are added.
        /// </summary>
        public new void AddRange(IEnumerable<RadioGroupItem> items)
        {
            foreach (var item in items)
            {
                Add(item);
                _owner.AddButton(item);
            }
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ConditionOperator
    {
        IsNotBlank
    }

    public class ConditionValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }
        public string ErrorText { get; set; }
    }

    /// <summary>
    /// Holds a rule per control; Validate() marks each blank required control and answers false if any is blank.
    /// </summary>
    public class DXValidationProvider : Component
    {
        private readonly Dictionary<Control, ConditionValidationRule> _rules = new Dictionary<Control, ConditionValidationRule>();
        private readonly ErrorProvider _marks = new ErrorProvider();

        public DXValidationProvider(IContainer container)
        {
            container.Add(this);
        }

        public void SetValidationRule(Control control, ConditionValidationRule rule)
        {
            _rules[control] = rule;
        }

        public bool Validate()
        {
            bool valid = true;
            foreach (var rule in _rules)
            {
                bool blank = string.IsNullOrWhiteSpace(rule.Key.Text);
                _marks.SetError(rule.Key, blank ? rule.Value.ErrorText : "");
                valid &= !blank;
            }
            return valid;
        }
    }
}
