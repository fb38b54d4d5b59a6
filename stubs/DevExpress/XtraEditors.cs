// Stand-in for DevExpress XtraEditors: each editor is the plain Windows Forms control closest in kind,
// with only the members the program calls.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress
{
    /// <summary>A list that tells its owner of each item added.</summary>
    public class StandInCollection<T> : Collection<T>
    {
        private readonly Action<T> added;

        internal StandInCollection(Action<T> added)
        {
            this.added = added;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items) Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added(item);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// Only Flat exists here; DevExpress's LookAndFeelStyle also has other members, such as Skin.
    /// </summary>
    public enum LookAndFeelStyle { Flat }

    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
        public LookAndFeelStyle Style { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        /// <summary>
        /// LookAndFeel only stores SkinName, Style and UseDefaultLookAndFeel, so the form keeps the
        /// plain Windows Forms look, whereas DevExpress paints an XtraForm with the chosen skin or
        /// style.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormIconOptions IconOptions { get; }
    }

    public class FormIconOptions
    {
        private readonly Form form;

        internal FormIconOptions(Form form)
        {
            this.form = form;
        }

        public Icon Icon
        {
            get { return form.Icon; }
            set { form.Icon = value; }
        }
    }

    public class LabelControl : Label { }

    public class SimpleButton : Button { }

    public class CheckEdit : CheckBox { }

    public class TextEdit : TextBox { }

    public class SpinEdit : NumericUpDown
    {
        public event EventHandler EditValueChanged;

        public SpinEdit()
        {
            // Minimum stays at NumericUpDown's default of 0, so values run from 0 to int.MaxValue;
            // a DevExpress SpinEdit whose MinValue and MaxValue are both 0 limits nothing,
            // negatives included.
            Maximum = int.MaxValue;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }
    }

    /// <summary>Items shown as radio buttons, one under the other.</summary>
    public class RadioGroup : FlowLayoutPanel
    {
        private int selectedIndex = -1;

        public RadioGroup()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            Properties = new RepositoryItemRadioGroup(this);
        }

        public event EventHandler SelectedIndexChanged;

        public RepositoryItemRadioGroup Properties { get; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) return;
                selectedIndex = value;
                for (int i = 0; i < Properties.Items.Count; i++)
                {
                    Properties.Items[i].Button.Checked = i == value;
                }
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void AddButton(RadioGroupItem item)
        {
            item.Button.AutoSize = true;
            item.Button.CheckedChanged += (s, e) =>
            {
                if (item.Button.Checked) SelectedIndex = Properties.Items.IndexOf(item);
            };
            Controls.Add(item.Button);
        }
    }

    /// <summary>Fills EditValue percent (0 to 100) of its width in Properties.StartColor.</summary>
    public class ProgressBarControl : Control
    {
        private object editValue = 0;

        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public RepositoryItemProgressBar Properties { get; }

        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int percent = Math.Max(0, Math.Min(100, Convert.ToInt32(editValue)));
            using (SolidBrush brush = new SolidBrush(Properties.StartColor))
            {
                // EndColor and the repository item's LookAndFeel are kept but never read, so the
                // fill is always solid StartColor, whereas DevExpress can blend from StartColor to
                // EndColor.
                e.Graphics.FillRectangle(brush, 0, 0, Width * percent / 100, Height);
            }
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox
    {
        internal RepositoryItemComboBox(ComboBox combo)
        {
            Items = new ComboBoxItemCollection(combo);
        }

        public ComboBoxItemCollection Items { get; }
    }

    public class RepositoryItemRadioGroup
    {
        internal RepositoryItemRadioGroup(RadioGroup group)
        {
            Items = new StandInCollection<RadioGroupItem>(group.AddButton);
        }

        public StandInCollection<RadioGroupItem> Items { get; }
    }

    public class RepositoryItemProgressBar
    {
        private readonly Control owner;
        private Color startColor = Color.LimeGreen;

        internal RepositoryItemProgressBar(Control owner)
        {
            this.owner = owner;
        }

        public Color StartColor
        {
            get { return startColor; }
            set { startColor = value; owner.Invalidate(); }
        }

        public Color EndColor { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection
    {
        private readonly ComboBox combo;

        internal ComboBoxItemCollection(ComboBox combo)
        {
            this.combo = combo;
        }

        public int Add(object item) { return combo.Items.Add(item); }
        public void AddRange(object[] items) { combo.Items.AddRange(items); }
        public void Clear() { combo.Items.Clear(); }
        public void BeginUpdate() { combo.BeginUpdate(); }
        public void EndUpdate() { combo.EndUpdate(); }
    }

    public class RadioGroupItem
    {
        private string description;

        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        internal RadioButton Button { get; } = new RadioButton();
        public object Value { get; set; }

        public string Description
        {
            get { return description; }
            set { description = value; Button.Text = value; }
        }
    }
}
