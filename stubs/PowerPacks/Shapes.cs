// Stand-in for the Visual Basic Power Packs shapes: a ShapeContainer control that fills its
// parent and draws the lines (LineShape) added to its Shapes. The lines are only drawn; Cursor
// and Enabled are kept but the lines take no mouse input.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        internal ShapeContainer Container;
        private Color borderColor = SystemColors.WindowText;

        public string Name { get; set; }
        public Cursor Cursor { get; set; }
        public bool Enabled { get; set; } = true;

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Redraw(); }
        }

        internal abstract void Draw(Graphics g);

        protected void Redraw()
        {
            if (Container != null)
                Container.Invalidate();
        }
    }

    public class LineShape : Shape
    {
        private int x1, y1, x2, y2;

        public int X1 { get { return x1; } set { x1 = value; Redraw(); } }
        public int Y1 { get { return y1; } set { y1 = value; Redraw(); } }
        public int X2 { get { return x2; } set { x2 = value; Redraw(); } }
        public int Y2 { get { return y2; } set { y2 = value; Redraw(); } }

        internal override void Draw(Graphics g)
        {
            // The pen is always one pixel wide and solid. That matches the defaults of the Power
            // Packs LineShape, but this stub has no BorderWidth or BorderStyle to change them.
            using (Pen pen = new Pen(BorderColor))
                g.DrawLine(pen, x1, y1, x2, y2);
        }
    }

    public class ShapeCollection
    {
        private readonly ShapeContainer owner;
        internal readonly List<Shape> Items = new List<Shape>();

        internal ShapeCollection(ShapeContainer owner)
        {
            this.owner = owner;
        }

        public void AddRange(Shape[] shapes)
        {
            foreach (Shape shape in shapes)
            {
                shape.Container = owner;
                Items.Add(shape);
            }
            owner.Invalidate();
        }
    }

    public class ShapeContainer : Control
    {
        public ShapeContainer()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            Dock = DockStyle.Fill;
            Shapes = new ShapeCollection(this);
        }

        public ShapeCollection Shapes { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in Shapes.Items)
                shape.Draw(e.Graphics);
        }
    }
}
