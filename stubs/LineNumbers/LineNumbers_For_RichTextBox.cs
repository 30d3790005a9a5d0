// Stand-in for an outside control: LineNumbers.LineNumbers_For_RichTextBox, the line-number margin
// that debugForm's designer places beside its RichTextBox. The original library is not available,
// so this small replacement draws the line numbers of ParentRichTextBox and keeps exactly the
// properties debugForm.Designer.cs sets.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LineNumbers
{
    public class LineNumbers_For_RichTextBox : Control
    {
        public enum LineNumberDockSide { None = 0, Left = 1, Right = 2, Height = 4 }

        private RichTextBox parentRichTextBox;

        public bool _SeeThroughMode_ { get; set; }
        public bool AutoSizing { get; set; } = true;
        public Color BackgroundGradient_AlphaColor { get; set; } = Color.Transparent;
        public Color BackgroundGradient_BetaColor { get; set; } = Color.LightSteelBlue;
        public LinearGradientMode BackgroundGradient_Direction { get; set; } = LinearGradientMode.Horizontal;
        public Color BorderLines_Color { get; set; } = Color.SlateGray;
        public DashStyle BorderLines_Style { get; set; } = DashStyle.Dot;
        public float BorderLines_Thickness { get; set; } = 1F;
        public LineNumberDockSide DockSide { get; set; } = LineNumberDockSide.Left;
        public Color GridLines_Color { get; set; } = Color.SlateGray;
        public DashStyle GridLines_Style { get; set; } = DashStyle.Dot;
        public float GridLines_Thickness { get; set; } = 1F;
        public ContentAlignment LineNrs_Alignment { get; set; } = ContentAlignment.TopRight;
        public bool LineNrs_AntiAlias { get; set; } = true;
        public bool LineNrs_AsHexadecimal { get; set; }
        public bool LineNrs_ClippedByItemRectangle { get; set; } = true;
        public bool LineNrs_LeadingZeroes { get; set; }
        public Size LineNrs_Offset { get; set; } = new Size(0, 0);
        public Color MarginLines_Color { get; set; } = Color.SlateGray;
        public LineNumberDockSide MarginLines_Side { get; set; } = LineNumberDockSide.Right;
        public DashStyle MarginLines_Style { get; set; } = DashStyle.Solid;
        public float MarginLines_Thickness { get; set; } = 1F;
        public bool Show_BackgroundGradient { get; set; } = true;
        public bool Show_BorderLines { get; set; } = true;
        public bool Show_GridLines { get; set; } = true;
        public bool Show_LineNrs { get; set; } = true;
        public bool Show_MarginLines { get; set; } = true;

        public LineNumbers_For_RichTextBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        // The RichTextBox whose lines are numbered; the margin follows its scrolling, text and place.
        public RichTextBox ParentRichTextBox
        {
            get { return parentRichTextBox; }
            set
            {
                if (parentRichTextBox != null)
                {
                    parentRichTextBox.TextChanged -= parent_Changed;
                    parentRichTextBox.VScroll -= parent_Changed;
                    parentRichTextBox.Resize -= parent_Changed;
                    parentRichTextBox.Move -= parent_Changed;
                    parentRichTextBox.FontChanged -= parent_Changed;
                }
                parentRichTextBox = value;
                if (parentRichTextBox != null)
                {
                    parentRichTextBox.TextChanged += parent_Changed;
                    parentRichTextBox.VScroll += parent_Changed;
                    parentRichTextBox.Resize += parent_Changed;
                    parentRichTextBox.Move += parent_Changed;
                    parentRichTextBox.FontChanged += parent_Changed;
                }
                Invalidate();
            }
        }

        private void parent_Changed(object sender, EventArgs e)
        {
            Invalidate();
        }

        // The text shown for a zero-based line index.
        private string lineNumberText(int lineIndex, int lineCount)
        {
            int number = lineIndex + 1;
            string text = LineNrs_AsHexadecimal ? number.ToString("X") : number.ToString();
            if (LineNrs_LeadingZeroes)
            {
                string widest = LineNrs_AsHexadecimal ? Math.Max(lineCount, 1).ToString("X") : Math.Max(lineCount, 1).ToString();
                text = text.PadLeft(widest.Length, '0');
            }
            return text;
        }

        private void placeBesideParent()
        {
            if (parentRichTextBox == null || DockSide == LineNumberDockSide.None)
                return;
            Top = parentRichTextBox.Top;
            Height = parentRichTextBox.Height;
            if (DockSide == LineNumberDockSide.Left)
                Left = parentRichTextBox.Left - Width - 1;
            else if (DockSide == LineNumberDockSide.Right)
                Left = parentRichTextBox.Right + 1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle area = ClientRectangle;
            if (Show_BackgroundGradient && area.Width > 0 && area.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(area, BackgroundGradient_AlphaColor, BackgroundGradient_BetaColor, BackgroundGradient_Direction))
                    g.FillRectangle(brush, area);
            }
            if (parentRichTextBox == null)
                return;

            int lineCount = Math.Max(parentRichTextBox.Lines.Length, 1);
            if (AutoSizing)
            {
                int needed = TextRenderer.MeasureText(lineNumberText(lineCount - 1, lineCount), Font).Width + Padding.Horizontal + 2;
                if (needed != Width)
                    Width = needed;
            }
            placeBesideParent();

            g.TextRenderingHint = LineNrs_AntiAlias ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.SystemDefault;
            int lineHeight = Math.Max(Font.Height, parentRichTextBox.Font.Height);
            int firstLine = 0;
            int firstY = 0;
            if (parentRichTextBox.TextLength > 0)
            {
                firstLine = parentRichTextBox.GetLineFromCharIndex(parentRichTextBox.GetCharIndexFromPosition(new Point(0, 0)));
                firstY = parentRichTextBox.GetPositionFromCharIndex(parentRichTextBox.GetFirstCharIndexFromLine(firstLine)).Y;
            }
            int offsetY = parentRichTextBox.Top - Top;

            using (Pen gridPen = new Pen(GridLines_Color, GridLines_Thickness) { DashStyle = GridLines_Style })
            using (SolidBrush textBrush = new SolidBrush(ForeColor))
            {
                for (int line = firstLine; line < lineCount; line++)
                {
                    int y = firstY + (line - firstLine) * lineHeight + offsetY;
                    if (y > Height)
                        break;
                    Rectangle item = new Rectangle(Padding.Left, y, Width - Padding.Horizontal, lineHeight);
                    if (Show_LineNrs)
                    {
                        TextFormatFlags flags = TextFormatFlags.Top | TextFormatFlags.NoPadding;
                        flags |= (LineNrs_Alignment == ContentAlignment.TopLeft || LineNrs_Alignment == ContentAlignment.MiddleLeft || LineNrs_Alignment == ContentAlignment.BottomLeft) ? TextFormatFlags.Left
                            : (LineNrs_Alignment == ContentAlignment.TopCenter || LineNrs_Alignment == ContentAlignment.MiddleCenter || LineNrs_Alignment == ContentAlignment.BottomCenter) ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Right;
                        if (!LineNrs_ClippedByItemRectangle)
                            flags |= TextFormatFlags.NoClipping;
                        Rectangle textArea = new Rectangle(item.X + LineNrs_Offset.Width, item.Y + LineNrs_Offset.Height, item.Width, item.Height);
                        TextRenderer.DrawText(g, lineNumberText(line, lineCount), Font, textArea, ForeColor, flags);
                    }
                    if (Show_GridLines)
                        g.DrawLine(gridPen, 0, y + lineHeight - 1, Width, y + lineHeight - 1);
                }
            }

            if (Show_MarginLines && MarginLines_Side != LineNumberDockSide.None)
            {
                using (Pen marginPen = new Pen(MarginLines_Color, MarginLines_Thickness) { DashStyle = MarginLines_Style })
                {
                    int x = MarginLines_Side == LineNumberDockSide.Left ? 0 : Width - 1;
                    g.DrawLine(marginPen, x, 0, x, Height);
                }
            }
            if (Show_BorderLines)
            {
                using (Pen borderPen = new Pen(BorderLines_Color, BorderLines_Thickness) { DashStyle = BorderLines_Style })
                    g.DrawRectangle(borderPen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
