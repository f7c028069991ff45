/*
 * Paints a panel as a rounded, bordered outline with an optional vertical caption tab on its right
 * side. Property setters drop cached drawing state and invalidate. OnPaint then lazily rebuilds a
 * GraphicsPath (MakePanelPath with AddCaptionTab) and a background brush (MakeBrush). It fills the
 * path, paints everything outside it with DefaultBackColor, and strokes the border (DrawBorder
 * with DrawCaption). The filled path and the stroked border come from parallel code, so the tab
 * geometry in AddCaptionTab and DrawCaption must change together. The panel owns the cached brush
 * and path and disposes them in Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Alviro.Common.Utils;

namespace Alviro.Common.Controls
{
	public class CustomizablePanel : Panel
	{
        /// <summary>
        /// Angles are GDI+ degrees measured clockwise from the positive x axis, so 270 is the top
        /// of an ellipse and each corner arc sweeps a quarter turn.
        /// </summary>
        private const int SweepAngle = 90;
        private const int TopRightStartAngle = 270;
        private const int BottomRightStartAngle = 0;
        private const int BottomLeftStartAngle = 90;
        private const int TopLeftStartAngle = 180;
        /// <summary>
        /// Serves both as the zero border width that removes a side and its corners, and as the
        /// caption height returned when there is no tab.
        /// </summary>
        private const int ZeroHeight = 0;

        #region Свойства
        /// <summary>
        /// A non-empty caption narrows the outline to leave room for the tab, so the setter drops
        /// the cached path; the brush is kept.
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                if (caption != value)
                {
                    caption = value;
                    Redraw();
                }
            }
        }

        /// <summary>
        /// Vertical gap between the end of the top-right arc and the top of the caption tab.
        /// </summary>
        public int CaptionVerticalPadding
        {
            get { return captionVerticalPadding; }
            set
            {
                if (captionVerticalPadding != value)
                {
                    captionVerticalPadding = value;
                    Redraw();
                }
            }
        }

        /// <summary>
        /// Horizontal step from the right border out to the tab; it is also part of the strip
        /// reserved at the right edge when a caption is set.
        /// </summary>
        public int CaptionHorisontalPadding
        {
            get { return captionHorisontalPadding; }
            set
            {
                if (captionHorisontalPadding != value)
                {
                    captionHorisontalPadding = value;
                    Redraw();
                }
            }
        }

        /// <summary>
        /// Each side of this Padding holds one corner's radius, as the arcs read it: Right is
        /// top-right, Bottom is bottom-right, Top is bottom-left and Left is top-left. The setter
        /// redraws even when the value is unchanged, and DrawBorder may overwrite parts of it with
        /// zero.
        /// </summary>
        public Padding CornersRadius
        {
            get { return cornersRadius; }
            set
            {
                cornersRadius = value;
                Redraw();
            }
        }

        /// <summary>
        /// Per-side border pen width in pixels; a side set to zero draws no line there and makes
        /// DrawBorder zero the radii of the two corners on that side.
        /// </summary>
        public Padding BorderHeight
        {
            get { return borderHeight; }
            set
            {
                borderHeight = value;
                Redraw();
            }
        }

        /// <summary>
        /// Used for every border and tab stroke; the caption text uses ForeColor instead.
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Redraw();
            }
        }

        /// <summary>
        /// Only FillStyle.Gradient selects the gradient brush; any other value fills with
        /// BackColor. Style and gradient changes drop the cached brush so that MakeBrush runs on
        /// the next paint.
        /// </summary>
        public FillStyle BackgroundDrawStyle
        {
            get { return backgroundDrawStyle; }
            set
            {
                if (backgroundDrawStyle != value)
                {
                    backgroundDrawStyle = value;
                    ResetBgBrush();
                    Redraw();
                }
            }
        }

        public Color StartGradient
        {
            get { return g1; }
            set
            {
                if (g1 != value)
                {
                    g1 = value;
                    ResetBgBrush();
                    Redraw();
                }
            }
        }

        public Color EndGradient
        {
            get { return g2; }
            set
            {
                if (g2 != value)
                {
                    g2 = value;
                    ResetBgBrush();
                    Redraw();
                }
            }
        }

        /// <summary>
        /// Angle in degrees passed to LinearGradientBrush, setting the gradient direction across
        /// the padded client rectangle.
        /// </summary>
        public float GradientAngle
        {
            get { return angle; }
            set
            {
                if (angle != value)
                {
                    angle = value;
                    ResetBgBrush();
                    Redraw();
                }
            }
        }
        #endregion

        #region инициализация

        /// <summary>
        /// Defaults that apply until a property is set: a 14 px radius on every corner, 1 px
        /// borders, an 8 px vertical and 4 px horizontal caption gap.
        /// </summary>
        private string caption = "caption";
        private int captionVerticalPadding = 8;
        private int captionHorisontalPadding = 4;
        private Padding cornersRadius = new Padding(14);
        private Padding borderHeight = new Padding(1);
        private Color borderColor = Color.FromArgb(189, 189, 189);
        private Color g1 = Color.White;
        private Color g2 = Color.WhiteSmoke;
        private float angle = 67;
        #endregion

        /// <summary>
        /// Double buffering keeps the several paint passes (fill, outside region, border) from
        /// flickering.
        /// </summary>
        public CustomizablePanel()
        {
            DoubleBuffered = true;
            BackColorChanged += CustomizablePanel_BackColorChanged;
        }

        /// <summary>
        /// BackColor feeds the solid brush, so the cached brush is rebuilt.
        /// </summary>
        private void CustomizablePanel_BackColorChanged(object sender, EventArgs e)
        {
            ResetBgBrush();
            Redraw();
        }



        /// <summary>
        /// Setting Width or Height also raises a resize, and OnResize drops the brush and path as
        /// well.
        /// </summary>
        public int PanelWidth
        {
            get { return Width; }
            set
            {
                if (Width != value)
                {
                    Width = value;
                    Redraw();
                }
            }
        }

        public int PanelHeight
        {
            get { return Height; }
            set
            {
                if (Height != value)
                {
                    Height = value;
                    Redraw();
                }
            }
        }

        /// <summary>
        /// Drops only the cached outline and requests a repaint; callers that change the fill call
        /// ResetBgBrush first, because the brush is cached separately.
        /// </summary>
        private void Redraw()
        {
            if (cachedPath != null)
            {
                cachedPath.Dispose();
                cachedPath = null;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            g.CompositingQuality = CompositingQuality.HighSpeed;
            g.SmoothingMode = SmoothingMode.HighQuality;
            // Height inside Padding; the outline's bottom edge is placed at Padding.Top plus this
            // value.
            var heightNetto = Height - Padding.Top - Padding.Bottom;
            // The path is built before DrawBorder runs, so the radius correction in DrawBorder
            // only reaches paths built after a later Redraw.
            if (cachedPath == null)
            {
                cachedPath = MakePanelPath(g, heightNetto);
            }
            
            GraphicsPath path = cachedPath;
            if (cachedBackgroundBrush == null)
            {
                cachedBackgroundBrush = MakeBrush();
            }
            Brush b = cachedBackgroundBrush;
            g.FillPath(b, path);
            // Painting the area outside the outline with DefaultBackColor covers the panel's own
            // background there, so the rounded corners and the gaps around the tab look cut out.
            var windowRegion = new Region(new Rectangle(0, 0, Width, Height));
            windowRegion.Exclude(path);
            g.FillRegion(new SolidBrush(DefaultBackColor), windowRegion);
            // The border is stroked after the fill so that its lines lie on top of the filled
            // edge.
            DrawBorder(g, heightNetto);
        }

        /// <summary>
        /// The gradient spans the padded client rectangle: Width 200, Height 100 and Padding 5 give
        /// a 190x90 rectangle at (5,5). That dependence on size is why OnResize resets the brush.
        /// </summary>
        private Brush MakeBrush()
        {
            var nettoHeight = Height - Padding.Top - Padding.Bottom;
            var nettoWidth = Width - Padding.Left - Padding.Right;
            if (BackgroundDrawStyle == FillStyle.Gradient)
            {
                var bg = new Rectangle(Padding.Left, Padding.Top, nettoWidth, nettoHeight);
                return new LinearGradientBrush(bg, StartGradient, EndGradient, GradientAngle);
            }
            return new SolidBrush(BackColor);
        }

        /// <summary>
        /// When no brush is cached, this only clears the field.
        /// </summary>
        private void ResetBgBrush()
        {
            if (cachedBackgroundBrush != null)
            {
                cachedBackgroundBrush.Dispose();
            }
            cachedBackgroundBrush = null;
        }

        private static bool IsUniformBorder(Padding BorderHeight)
        {
            return BorderHeight.Bottom == BorderHeight.Top
                   && BorderHeight.Top == BorderHeight.Right
                   && BorderHeight.Right == BorderHeight.Left;
        }

        /// <summary>
        /// Отрисовка бордюра панели
        /// </summary>
        /// <param name="g">графика</param>
        void DrawBorder(Graphics g, int heightNetto)
        {

            #region корректировка толщины рамки
            // A side with no border also loses the radii of its two corners, so the arcs that
            // would be stroked with that side's pen are skipped below. The change is written into
            // the cornersRadius field, so it persists, and the CornersRadius getter and later
            // paths return the zeroed radii.
            if (BorderHeight.Top == ZeroHeight)
            {
                cornersRadius.Right = 0;
                cornersRadius.Left = 0;
            }
            if (BorderHeight.Right == ZeroHeight)
            {
                cornersRadius.Right = 0;
                cornersRadius.Bottom = 0;
            }
            if (BorderHeight.Bottom == ZeroHeight)
            {
                cornersRadius.Bottom = 0;
                cornersRadius.Top = 0;
            }
            if (BorderHeight.Left == ZeroHeight)
            {
                cornersRadius.Left = 0;
                cornersRadius.Top = 0;
            }
            #endregion
            // With a caption, the outline's right edge moves left by the top-right radius plus the
            // horizontal padding, leaving a strip for the tab: Width 200, radius 14 and padding 4
            // give 182. A caption of only whitespace still shrinks the edge here, while
            // DrawCaption draws no tab for it.
            var topRightX = Width;
            if (!string.IsNullOrEmpty(Caption))
            {
                topRightX -= (CornersRadius.Right + CaptionHorisontalPadding);
            }

            //верхняя линия
            var topPen = new Pen(borderColor, BorderHeight.Top);
            // The line runs between the two top arcs, starting after the top-left radius and
            // ending before the top-right one.
            if (BorderHeight.Top > 0)
            {
                g.DrawLine(topPen,
                           Convert.ToSingle(Padding.Left + CornersRadius.Left + BorderHeight.Left),
                           Convert.ToSingle(Padding.Top),
                           Convert.ToSingle(topRightX - Padding.Right - CornersRadius.Right - BorderHeight.Right),
                           Convert.ToSingle(Padding.Top));

            }

            //дуга правого верхнего угла
            if (CornersRadius.Right != ZeroHeight)
            {
                // The bounding square of side 2r is placed so its right edge is the right border
                // x; starting at 270, the arc runs from the top of the circle to its right side.
                g.DrawArc(topPen, Convert.ToSingle(topRightX - Padding.Right - BorderHeight.Right - 2 * CornersRadius.Right),
                          Convert.ToSingle(Padding.Top),
                          Convert.ToSingle(2 * CornersRadius.Right),
                          Convert.ToSingle(2 * CornersRadius.Right),
                          Convert.ToSingle(TopRightStartAngle),
                          Convert.ToSingle(SweepAngle));
            }
            topPen.Dispose();

            //правый бордюр
            var rightPen = new Pen(borderColor, BorderHeight.Right);

            // The tab is drawn with the right pen, and its height is needed first, because the
            // right line starts below it at Padding.Top plus the radius plus that height.
            var captionHeight = DrawCaption(g, rightPen);

            if (BorderHeight.Right > 0)
            {
                g.DrawLine(rightPen,
                           Convert.ToSingle(topRightX - Padding.Right - BorderHeight.Right),
                           Convert.ToSingle(Padding.Top + CornersRadius.Right + captionHeight),
                           Convert.ToSingle(topRightX - Padding.Right - BorderHeight.Right),
                           Convert.ToSingle(Padding.Top + heightNetto - CornersRadius.Bottom));




            }

            //дуга правого нижнего угла
            if (CornersRadius.Bottom != ZeroHeight)
            {
                // Starting at 0, the arc runs from the right side of the circle to its bottom,
                // joining the right line to the bottom line.
                g.DrawArc(rightPen, Convert.ToSingle(topRightX - Padding.Right - 2 * CornersRadius.Bottom - BorderHeight.Right),
                          Convert.ToSingle(Padding.Top + heightNetto - BorderHeight.Right - 2 * CornersRadius.Bottom),
                          Convert.ToSingle(2 * CornersRadius.Bottom),
                          Convert.ToSingle(2 * CornersRadius.Bottom),
                          Convert.ToSingle(0),
                          Convert.ToSingle(SweepAngle));
            }
            rightPen.Dispose();

            //нижний бордюр
            var bottomPen = new Pen(borderColor, BorderHeight.Bottom);
            if (BorderHeight.Bottom > 0)
            {
                // Drawn right to left, raised from the bottom edge by the bottom border width.
                g.DrawLine(bottomPen,
                           Convert.ToSingle(topRightX - Padding.Right - CornersRadius.Bottom),
                           Convert.ToSingle(Padding.Top + heightNetto - BorderHeight.Bottom),
                           Convert.ToSingle(Padding.Left + CornersRadius.Top),
                           Convert.ToSingle(Padding.Top + heightNetto - BorderHeight.Bottom));
            }
            //дуга левого нижнего угла
            if (CornersRadius.Top != ZeroHeight)
            {
                // The bottom-left radius is stored in CornersRadius.Top; starting at 90, the arc
                // runs from the bottom of the circle to its left side.
                g.DrawArc(bottomPen, Convert.ToSingle(Padding.Left),
                          Convert.ToSingle(heightNetto + Padding.Top - BorderHeight.Bottom - 2 * CornersRadius.Top),
                          Convert.ToSingle(2 * CornersRadius.Top),
                          Convert.ToSingle(2 * CornersRadius.Top),
                          Convert.ToSingle(90),
                          Convert.ToSingle(SweepAngle));
            }
            bottomPen.Dispose();


            //левый бордюр
            var leftPen = new Pen(borderColor, BorderHeight.Left);
            if (BorderHeight.Left > 0)
            {
                // Drawn bottom to top, ending where the top-left arc begins.
                g.DrawLine(leftPen,
                           Convert.ToSingle(Padding.Left),
                           Convert.ToSingle(Padding.Top + heightNetto - CornersRadius.Top),
                           Convert.ToSingle(Padding.Left),
                           Convert.ToSingle(Padding.Top + CornersRadius.Left));
            }
            //дуга левого верхнего угла
            if (CornersRadius.Left != ZeroHeight)
            {
                // From 180, the arc runs from the left side to the top, meeting the start of the
                // top line.
                g.DrawArc(leftPen, Convert.ToSingle(Padding.Left), Convert.ToSingle(Padding.Top),
                          Convert.ToSingle(2 * CornersRadius.Left),
                          Convert.ToSingle(2 * CornersRadius.Left),
                          Convert.ToSingle(TopLeftStartAngle),
                          Convert.ToSingle(SweepAngle));
            }
            leftPen.Dispose();
        }

        /// <summary>
        /// Добавление текстового блока вправо от панели
        /// </summary>
        /// <param name="g">Графика</param>
        /// <returns>Высота надписи</returns>
        int DrawCaption(Graphics g, Pen borderPen)
        {
            // A whitespace-only caption counts as none: no tab, and a zero height, so the right
            // line starts directly under the top-right arc.
            if (string.IsNullOrWhiteSpace(Caption))
            {
                return ZeroHeight;
            }
            // This equals the right border x that DrawBorder uses (topRightX minus Padding.Right
            // and BorderHeight.Right), so the tab grows out of the border. With Width 200, radius
            // 14, border 1, horizontal padding 4 and no Padding, the result is 181.
            var xLeft = Width - cornersRadius.Right - Padding.Right - BorderHeight.Right - CaptionHorisontalPadding;

            //капельки слева
            var yTop = Padding.Top + CornersRadius.Right + captionVerticalPadding;
            // The tab's rounded corners use a radius two pixels smaller than the top-right corner:
            // radius 14 gives delta 12 and a 24 px arc box.
            var delta = CornersRadius.Right - 2;
            var arcLen = 2 * delta;
            // The first two strokes go down from the end of the top-right arc and then out to the
            // right by the horizontal padding; in the example, from (181,14) to (181,22) and on to
            // (185,22).
            g.DrawLine(borderPen, xLeft, yTop - CaptionVerticalPadding, xLeft, yTop);
            g.DrawLine(borderPen, xLeft, yTop, xLeft + CaptionHorisontalPadding, yTop);
            // After this step, xLeft is the tab's inner left x (185); the next arc turns from
            // there down to the tab's right edge at xLeft plus delta (197).
            xLeft += CaptionHorisontalPadding;
            //дуга
            g.DrawArc(borderPen,
                      Convert.ToSingle(xLeft - delta),
                      Convert.ToSingle(yTop),
                      Convert.ToSingle(arcLen),
                      Convert.ToSingle(arcLen),
                      Convert.ToSingle(TopRightStartAngle),
                      Convert.ToSingle(SweepAngle));
            // The layout width is the panel height minus four tab radii and four top-left radii,
            // for example 300 - 48 - 56 = 196 for height 300. With DirectionVertical, the code
            // takes the returned Height as the length the caption runs down the tab.
            var measureWidth = PanelHeight - delta * 4 - CornersRadius.Left * 4;
            var capWidth = g.MeasureString(Caption, Font, measureWidth, new StringFormat(StringFormatFlags.DirectionVertical | StringFormatFlags.NoClip));
            // The straight right edge of the tab covers the measured caption length between its
            // two arcs. The last stroke below runs at yBot plus delta back to the original border
            // x.
            float yBot = yTop + delta + capWidth.Height;
            var x = Convert.ToInt32(xLeft + delta);
            g.DrawLine(borderPen,
                       Convert.ToSingle(x),
                       Convert.ToSingle(yTop + delta),
                       Convert.ToSingle(x),
                       (yBot));
            //дуга
            g.DrawArc(borderPen,
                      Convert.ToSingle(x - 2 * delta),
                      Convert.ToSingle((yBot) - delta),
                      Convert.ToSingle(arcLen),
                      Convert.ToSingle(arcLen),
                      Convert.ToSingle(BottomRightStartAngle),
                      Convert.ToSingle(SweepAngle));
            //капельки снизу
            g.DrawLine(borderPen,
                       Convert.ToSingle(x - CaptionHorisontalPadding - delta),
                       Convert.ToSingle((yBot)) + delta,
                       Convert.ToSingle(x - delta),
                       Convert.ToSingle((yBot)) + delta);

            //надпись
            var sf = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
                FormatFlags = StringFormatFlags.DirectionVertical
            };
            // The text box sits inside the tab. It starts half a padding left of the inner x, is
            // delta minus half a padding wide (183 and 10 in the example), and is the measured
            // length plus 4 tall; centered vertical text is drawn into it.
            var rc = new Rectangle(xLeft - captionHorisontalPadding/2, yTop + delta, delta - captionHorisontalPadding/2,
                                   Convert.ToInt32(capWidth.Height) + 4);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            var captionBrush = new SolidBrush(ForeColor);
            g.DrawString(Caption, Font, captionBrush, rc, sf);
            // Total height taken from the right side: vertical padding, two tab radii and the text
            // length. The bottom stroke ends exactly this far below the end of the top-right arc,
            // and the right line continues from there.
            return Convert.ToInt32(capWidth.Height) + 2 * delta + CaptionVerticalPadding;
        }

        /// <summary>
        /// Builds the fill outline from the same coordinates that DrawBorder strokes, as one
        /// figure; GraphicsPath joins each added line or arc to the previous end point. The caller
        /// owns the returned path: OnPaint caches it, and Redraw and Dispose release it.
        /// </summary>
        GraphicsPath MakePanelPath(Graphics g, int heightNetto)
        {
            GraphicsPath path= new GraphicsPath();
            try
            {
                var topRightX = Width;
                if (!string.IsNullOrEmpty(Caption))
                {
                    topRightX -= CornersRadius.Right + CaptionHorisontalPadding;
                }
                path.AddLine(Padding.Left + CornersRadius.Left + BorderHeight.Left,
                           Padding.Top,
                           topRightX - Padding.Right - CornersRadius.Right - BorderHeight.Right,
                           Padding.Top);
                if (CornersRadius.Right != ZeroHeight)
                {
                    path.AddArc(topRightX - Padding.Right - 2 * CornersRadius.Right - BorderHeight.Right,
                              Padding.Top,
                              2 * CornersRadius.Right,
                              2 * CornersRadius.Right,
                              TopRightStartAngle,
                              SweepAngle);
                }
                // The tab is added between the top-right arc and the right line, so the figure
                // follows the outline clockwise; its height moves the start of the right line
                // down.
                int capHeight = AddCaptionTab(g, path);
                int rx = topRightX - Padding.Right - BorderHeight.Right;
                int ry = Padding.Top + CornersRadius.Right + capHeight;              
                int rxt = rx;
                int ryt = Padding.Top + heightNetto - CornersRadius.Bottom;
                path.AddLine(rx,
                           ry,
                           rxt,
                           ryt);
                if (CornersRadius.Bottom != ZeroHeight)
                {
                    path.AddArc(topRightX - Padding.Right - 2 * CornersRadius.Bottom - BorderHeight.Right,
                              Padding.Top + heightNetto - 2 * CornersRadius.Bottom,
                              2 * CornersRadius.Bottom,
                              2 * CornersRadius.Bottom,
                              0,
                              SweepAngle);
                }
                // The bottom edge is raised by the bottom border width, matching the stroked
                // bottom line.
                int bx = topRightX - Padding.Right - CornersRadius.Bottom;
                int by = Padding.Top + heightNetto - BorderHeight.Bottom;
                int blx = Padding.Left + CornersRadius.Top;
                int bly = by;
                path.AddLine(bx,
                           by,
                           blx,
                           bly);
                if (CornersRadius.Top != ZeroHeight)
                {
                    // Bottom-left corner, with its radius taken from CornersRadius.Top.
                    path.AddArc(Padding.Left,
                              heightNetto + Padding.Top - 2 * CornersRadius.Top - BorderHeight.Bottom,
                              2 * CornersRadius.Top,
                              2 * CornersRadius.Top,
                              90,
                              90);
                }

                //левый бордюр
                int lx = Padding.Left;
                int ly = Padding.Top + heightNetto - CornersRadius.Top;
                int lxt = lx;
                int lyt = Padding.Top + CornersRadius.Left;
                path.AddLine(lx,
                           ly,
                           lxt,
                           lyt);
                if (CornersRadius.Left != ZeroHeight)
                {
                    path.AddArc(Padding.Left,
                              Padding.Top,
                              2 * CornersRadius.Left,
                              2 * CornersRadius.Left,
                              TopLeftStartAngle,
                              SweepAngle);
                }
                // Closing the figure adds the final segment back to the start of the top line.
                path.CloseFigure();
            }
            catch (Exception ex)
            {
                // A failure shows its stack trace through MsgBox.ErrorBox, and the partly built
                // path is still returned and then cached by OnPaint.
                MsgBox.ErrorBox(ex.StackTrace);
            }
            return path;
        }

        /// <summary>
        /// Path counterpart of DrawCaption, with the same guard, coordinates and return value, but
        /// it adds segments instead of stroking them. Both must change together, or the filled tab
        /// and its border drift apart.
        /// </summary>
        int AddCaptionTab(Graphics g, GraphicsPath panelPath)
        {
            if (string.IsNullOrWhiteSpace(Caption))
            {
                return ZeroHeight;
            }
            var xLeft = Width - cornersRadius.Right - Padding.Right - BorderHeight.Right - CaptionHorisontalPadding;

            //капельки слева
            var yTop = Padding.Top + CornersRadius.Right + captionVerticalPadding;
            var delta = CornersRadius.Right - 2;
            var arcLen = 2 * delta;
            panelPath.AddLine(xLeft, yTop - CaptionVerticalPadding, xLeft, yTop);
            panelPath.AddLine(xLeft, yTop, xLeft + CaptionHorisontalPadding, yTop);
            xLeft += CaptionHorisontalPadding;
            //дуга
            panelPath.AddArc(
                      Convert.ToSingle(xLeft - delta),
                      Convert.ToSingle(yTop),
                      Convert.ToSingle(arcLen),
                      Convert.ToSingle(arcLen),
                      Convert.ToSingle(TopRightStartAngle),
                      Convert.ToSingle(SweepAngle));
            var measureWidth = PanelHeight - delta * 4 - CornersRadius.Left * 4;
            var capWidth = g.MeasureString(Caption, Font, measureWidth, new StringFormat(StringFormatFlags.DirectionVertical | StringFormatFlags.NoClip));
            float yBot = yTop + delta + capWidth.Height;
            var x = Convert.ToInt32(xLeft + delta);
            panelPath.AddLine(
                       Convert.ToSingle(x),
                       Convert.ToSingle(yTop + delta),
                       Convert.ToSingle(x),
                       (yBot));
            //дуга
            panelPath.AddArc(
                      Convert.ToSingle(x - 2 * delta),
                      Convert.ToSingle((yBot) - delta),
                      Convert.ToSingle(arcLen),
                      Convert.ToSingle(arcLen),
                      Convert.ToSingle(BottomRightStartAngle),
                      Convert.ToSingle(SweepAngle));
            //капельки снизу
            panelPath.AddLine(
                       Convert.ToSingle(x - CaptionHorisontalPadding - delta),
                       Convert.ToSingle((yBot)) + delta,
                       Convert.ToSingle(x - delta),
                       Convert.ToSingle((yBot)) + delta);

            // The returned height matches DrawCaption's, so the path's right edge and the stroked
            // right line start at the same y.
            return Convert.ToInt32(capWidth.Height) + 2 * delta + CaptionVerticalPadding;
        }

        static bool IsClosedBorder(Padding BorderHeight)
        {
            return BorderHeight.Top > 0 && BorderHeight.Left > 0 && BorderHeight.Right > 0 && BorderHeight.Left > 0;
        }

        /// <summary>
        /// A size change invalidates the cached path and the cached brush.
        /// </summary>
        protected override void OnResize(EventArgs eventargs)
        {
            // The gradient rectangle in MakeBrush and every path coordinate depend on the size, so
            // both caches are dropped before the base class handles the resize.
            ResetBgBrush();
            Redraw();
            base.OnResize(eventargs);
        }

        #region IDisposable
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The cached brush and path are released only on explicit disposal.
                if (cachedBackgroundBrush != null)
                {
                    cachedBackgroundBrush.Dispose();
                }
                if (cachedPath != null)
                {
                    cachedPath.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Background brush built lazily by OnPaint through MakeBrush; ResetBgBrush disposes and
        /// clears it.
        /// </summary>
        Brush cachedBackgroundBrush;

        /// <summary>
        /// Outline built lazily by OnPaint through MakePanelPath; Redraw disposes and clears it.
        /// </summary>
        GraphicsPath cachedPath;

        /// <summary>
        /// It has no initializer, so it starts at FillStyle's default value, and the background is
        /// solid unless that default is Gradient.
        /// </summary>
        FillStyle backgroundDrawStyle;
	}
}
