using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CompactPumpe
{
    /// <summary>
    /// Navigation button of the main form: a flat panel showing its Text, drawn highlighted while
    /// Active. Form1 keeps one of them active (lastbutton) and switches it in the Click handlers.
    /// </summary>
    public class StyleButton : UserControl
    {
        private bool active = false;

        public StyleButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// The caption. UserControl hides Text from the designer; here it is shown, serialized
        /// and repainted on change.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Bindable(true)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        /// <summary>
        /// True draws the button highlighted.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public bool Active
        {
            get { return active; }
            set
            {
                active = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color back = active ? SystemColors.Highlight : BackColor;
            Color fore = !Enabled ? SystemColors.GrayText : (active ? SystemColors.HighlightText : ForeColor);

            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, active ? SystemColors.HotTrack : SystemColors.ControlDark, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);

            base.OnPaint(e);
        }
    }
}
