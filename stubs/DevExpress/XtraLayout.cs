// Stand-in for DevExpress XtraLayout: the controls keep the places the designer gives them; the layout
// control draws each item's caption to the left of its control and a captioned frame around each group.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public abstract class BaseLayoutItem
    {
        private string text = "";

        public string Name { get; set; }
        public LayoutControlGroup Parent { get; internal set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Owner?.Invalidate(); }
        }

        internal virtual LayoutControl Owner
        {
            get { return Parent?.Owner; }
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    /// <summary>
    /// An empty space item is neither drawn nor sized here: PaintGroup skips it.
    /// </summary>
    public class EmptySpaceItem : BaseLayoutItem { }

    /// <summary>
    /// A tabbed group is neither drawn nor laid out here, and a parent group's Enabled does not
    /// reach its pages, whereas DevExpress shows it as tabs with each page's items.
    /// </summary>
    public class TabbedControlGroup : BaseLayoutItem
    {
        public List<LayoutControlGroup> TabPages { get; } = new List<LayoutControlGroup>();
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        private bool enabled = true;
        internal LayoutControl owner;

        public LayoutControlGroup()
        {
            Items = new StandInCollection<BaseLayoutItem>(item => item.Parent = this);
        }

        public StandInCollection<BaseLayoutItem> Items { get; }

        internal override LayoutControl Owner
        {
            get { return owner ?? base.Owner; }
        }

        /// <summary>Enables or disables every control inside the group.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                foreach (BaseLayoutItem item in Items)
                {
                    if (item is LayoutControlItem controlItem && controlItem.Control != null) controlItem.Control.Enabled = value;
                    if (item is LayoutControlGroup group) group.Enabled = value;
                }
            }
        }
    }

    public class LayoutControl : Panel
    {
        private LayoutControlGroup root;

        public LayoutControl()
        {
            AutoScroll = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value; root.owner = this; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root != null) PaintGroup(e.Graphics, root);
        }

        /// <summary>Draws the captions and frames of a group; returns the space it takes.</summary>
        private Rectangle PaintGroup(Graphics g, LayoutControlGroup group)
        {
            Rectangle bounds = Rectangle.Empty;
            foreach (BaseLayoutItem item in group.Items)
            {
                Rectangle r = Rectangle.Empty;
                if (item is LayoutControlGroup subGroup)
                {
                    r = PaintGroup(g, subGroup);
                }
                else if (item is LayoutControlItem controlItem && controlItem.Control != null)
                {
                    r = controlItem.Control.Bounds;
                    if (item.Text.Length > 0)
                    {
                        Size size = TextRenderer.MeasureText(item.Text, Font);
                        Rectangle caption = new Rectangle(r.Left - size.Width - 4, r.Top + (r.Height - size.Height) / 2, size.Width, size.Height);
                        TextRenderer.DrawText(g, item.Text, Font, caption, ForeColor);
                        r = Rectangle.Union(r, caption);
                    }
                }
                if (!r.IsEmpty) bounds = bounds.IsEmpty ? r : Rectangle.Union(bounds, r);
            }
            if (group != root && !bounds.IsEmpty)
            {
                bounds.Inflate(6, 6);
                g.DrawRectangle(SystemPens.ControlDark, bounds);
                Size size = TextRenderer.MeasureText(group.Text, Font);
                Rectangle caption = new Rectangle(bounds.Left, bounds.Top - size.Height, size.Width, size.Height);
                TextRenderer.DrawText(g, group.Text, Font, caption, ForeColor);
                bounds = Rectangle.Union(bounds, caption);
            }
            return bounds;
        }
    }
}
