// Stand-in for DevExpress XtraDiagram. LoadDocument reads this plain XML format (not the vendor's):
//   <Diagram>
//     <Shape Kind="Octagon" X="20" Y="200" Width="140" Height="80" Content="Meter" />
//     <Connector X1="160" Y1="240" X2="200" Y2="240" Content="" />
//   </Diagram>
// Kind is the shape's name (Rectangle, Octagon, Document, ...); every shape is drawn as a rectangle with
// its border colour and size and its content, every connector as a line between its two points.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Diagram.Core;

namespace DevExpress.Diagram.Core
{
    public class ShapeDescription
    {
        public ShapeDescription(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace DevExpress.XtraDiagram
{
    public abstract class DiagramItem
    {
        private string content = "";
        internal DiagramControl Owner;

        public float X { get; set; }
        public float Y { get; set; }

        public string Content
        {
            get { return content; }
            set { content = value ?? ""; Owner?.Invalidate(); }
        }

        internal abstract void Paint(Graphics g, Font font);
    }

    public class DiagramShape : DiagramItem
    {
        public DiagramShape()
        {
            Appearance = new DiagramAppearance(this);
        }

        public ShapeDescription Shape { get; set; } = new ShapeDescription("Rectangle");
        public SizeF Size { get; set; } = new SizeF(100, 75);
        public DiagramAppearance Appearance { get; }

        internal override void Paint(Graphics g, Font font)
        {
            RectangleF r = new RectangleF(X, Y, Size.Width, Size.Height);
            using (Pen pen = new Pen(Appearance.BorderColor, Appearance.BorderSize))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                g.DrawString(Content, font, Brushes.Black, r, format);
            }
        }
    }

    public class DiagramConnector : DiagramItem
    {
        public PointF BeginPoint { get; set; }
        public PointF EndPoint { get; set; }

        internal override void Paint(Graphics g, Font font)
        {
            g.DrawLine(Pens.Black, BeginPoint, EndPoint);
            g.DrawString(Content, font, Brushes.Black, (BeginPoint.X + EndPoint.X) / 2, (BeginPoint.Y + EndPoint.Y) / 2);
        }
    }

    public class DiagramAppearance
    {
        private readonly DiagramItem item;
        private int borderSize = 1;
        private Color borderColor = Color.Black;

        internal DiagramAppearance(DiagramItem item)
        {
            this.item = item;
        }

        public int BorderSize
        {
            get { return borderSize; }
            set { borderSize = value; item.Owner?.Invalidate(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; item.Owner?.Invalidate(); }
        }
    }

    public class DiagramOptionsView
    {
        private readonly Control owner;
        private float zoomFactor = 1;

        internal DiagramOptionsView(Control owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// ShowGrid and ScrollMargin are only stored: no grid or margin is ever drawn here, whereas
        /// the DevExpress diagram draws a grid when ShowGrid is true.
        /// </summary>
        public bool ShowGrid { get; set; }
        public Padding ScrollMargin { get; set; }

        public float ZoomFactor
        {
            get { return zoomFactor; }
            set { zoomFactor = value; owner.Invalidate(); }
        }
    }

    public class DiagramControl : Control
    {
        public DiagramControl()
        {
            Items = new StandInCollection<DiagramItem>(item => item.Owner = this);
            OptionsView = new DiagramOptionsView(this);
            BackColor = Color.White;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public StandInCollection<DiagramItem> Items { get; }
        public DiagramOptionsView OptionsView { get; }

        /// <summary>Replaces the items with the file's, in its order; throws when the file is missing or unreadable.</summary>
        public void LoadDocument(string fileName)
        {
            DiagramItem[] items = XDocument.Load(fileName).Root.Elements().Select(ReadItem).ToArray();
            Items.Clear();
            Items.AddRange(items);
            Invalidate();
        }

        private static DiagramItem ReadItem(XElement e)
        {
            if (e.Name == "Shape")
            {
                return new DiagramShape
                {
                    Shape = new ShapeDescription((string)e.Attribute("Kind")),
                    X = (float)e.Attribute("X"),
                    Y = (float)e.Attribute("Y"),
                    Size = new SizeF((float)e.Attribute("Width"), (float)e.Attribute("Height")),
                    Content = (string)e.Attribute("Content")
                };
            }
            if (e.Name == "Connector")
            {
                return new DiagramConnector
                {
                    BeginPoint = new PointF((float)e.Attribute("X1"), (float)e.Attribute("Y1")),
                    EndPoint = new PointF((float)e.Attribute("X2"), (float)e.Attribute("Y2")),
                    Content = (string)e.Attribute("Content")
                };
            }
            throw new System.FormatException("Unknown diagram item: " + e.Name);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.ScaleTransform(OptionsView.ZoomFactor, OptionsView.ZoomFactor);
            foreach (DiagramItem item in Items) item.Paint(e.Graphics, Font);
        }
    }
}
