/*
 * Applies a light or dark look, chosen by Settings.Default.darkTheme, to forms and their whole
 * control trees, derives control fonts from the system menu font, and shades a group box while the
 * mouse is over it. setForm colors a form and recurses through setAllControls and setControl.
 * groupboxInit wires the hover handler, which reads the group box list back from the form's Tag.
 * Menus get either a flat dark renderer driven by MyColorTable or a default professional renderer,
 * and the color arithmetic clamps each channel to 0–255.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using simplechanger.Properties;

namespace simplechanger
{
    class Theme
    {
        /// <summary>
        /// Palette shared by forms, controls and the menu colors below; the dark theme draws light
        /// grey text on near-black.
        /// </summary>
        public static Color backColorLight = Color.White;
        public static Color backColorDark = Color.FromArgb(24, 24, 24);
        public static Color foreColorLight = Color.Black;
        public static Color foreColorDark = Color.FromArgb(200, 200, 200);

        /// <summary>
        /// Gives every descendant, not only the direct children, the font chosen by getFont.
        /// </summary>
        public static void setFontSize(Control control)
        {
            foreach (Control item in control.Controls)
            {
                item.Font = getFont(item);
                if (item.Controls.Count > 0)
                {
                    setFontSize(item);
                }
            }
        }

        /// <summary>
        /// Reduces the style to Bold or Regular and clamps the size to 9–12 points: an 8.25-point
        /// menu font yields 9, and a 14-point one yields 12. The classic setting forces bold at 12
        /// points, and buttons always get 9 points with the chosen style. If building the font
        /// throws, the system menu font itself is returned.
        /// </summary>
        public static Font getFont(Control control)
        {
            Font menuFont = System.Drawing.SystemFonts.MenuFont;
            Font font = menuFont;
            try
            {
                FontStyle fontStyle = menuFont.Style;
                // Italic, underline or combined styles all become Regular; only plain Bold is
                // kept.
                if(fontStyle != FontStyle.Bold) fontStyle = FontStyle.Regular;
                float fontSize = menuFont.SizeInPoints;
                if (fontSize < 9f) fontSize = 9f;
                else if (fontSize > 12f) fontSize = 12f;
                if (Settings.Default.classicFontStyle)
                {
                    fontStyle = System.Drawing.FontStyle.Bold;
                    fontSize = 12f;
                }
                if (control is Button)
                {
                    font = new Font("Segoe UI", 9f, fontStyle, System.Drawing.GraphicsUnit.Point);
                }
                else
                {
                    font = new Font("Segoe UI", fontSize, fontStyle, System.Drawing.GraphicsUnit.Point);
                }
                // The system menu font is disposed once a new font has been built to replace it.
                menuFont.Dispose();
            }
            catch
            {
                font = menuFont;
            }
            return font;
        }

        /// <summary>
        /// Sets the form's own colors, then those of every nested control; an exception leaves the
        /// remaining controls uncolored without any message.
        /// </summary>
        public static void setForm(Form form)
        {
            try
            {
                if(Settings.Default.darkTheme) {
                    form.BackColor = backColorDark;
                    form.ForeColor = foreColorDark;
                }
                else {
                    form.BackColor = backColorLight;
                    form.ForeColor = foreColorLight;
                }
                setAllControls(form);
            }
            catch { }
        }

        /// <summary>
        /// Depth first: each child is colored before its own children.
        /// </summary>
        public static void setAllControls(Control control)
        {
            foreach (Control subControl in control.Controls)
            {
                setControl(subControl);
                if (subControl.Controls.Count > 0)
                {
                    setAllControls(subControl);
                }
            }
        }

        /// <summary>
        /// Colors one control without touching its children.
        /// </summary>
        public static void setControl(Control control)
        {
            try
            {
                if (Settings.Default.darkTheme) {
                    control.BackColor = backColorDark;
                    control.ForeColor = foreColorDark;
                }
                else {
                    control.BackColor = backColorLight;
                    control.ForeColor = foreColorLight;
                }
                // Link colors follow the text color, so links match the theme instead of keeping
                // their own colors.
                if(control is LinkLabel) {
                    ((LinkLabel)control).LinkColor = control.ForeColor;
                    ((LinkLabel)control).ActiveLinkColor = control.ForeColor;
                    ((LinkLabel)control).VisitedLinkColor = control.ForeColor;
                }
            }
            catch { }
        }

        /// <summary>
        /// Hooks the hover handler on the direct children of control only and collects those that
        /// are group boxes into groupBoxes. On failure the list is emptied, which makes the handler
        /// do nothing. Item_MouseEnter reads this list from the form's Tag, so it has to be stored
        /// there.
        /// </summary>
        public static void groupboxInit(Control control, List<GroupBox> groupBoxes)
        {
            try
            {
                foreach (Control subControl in control.Controls)
                {
                    subControl.MouseEnter += new System.EventHandler(Item_MouseEnter);
                    if (subControl is GroupBox)
                    {
                        groupBoxes.Add((GroupBox)subControl);
                    }
                }
            }
            catch
            {
                groupBoxes.Clear();
            }
        }

        /// <summary>
        /// Resets every collected group box to the form's back color, then shades the one the mouse
        /// entered, if any. In the dark theme, (24,24,24) plus 15 gives (39,39,39); in the light
        /// theme, white minus 10 gives (245,245,245). Entering any other hooked control only clears
        /// the shading.
        /// </summary>
        public static void Item_MouseEnter(object sender, System.EventArgs e)
        {
            try
            {
                Form form = ((Control)sender).FindForm();
                List<GroupBox> groupBoxes = (List<GroupBox>)form.Tag;
                // An empty list means nothing to shade; a missing or wrongly typed Tag throws, and
                // the exception is swallowed.
                if (!groupBoxes.Any()) return;
                Color backColor = form.BackColor;
                foreach (GroupBox groupbox in groupBoxes)
                {
                    groupbox.BackColor = backColor;
                }
                if (sender is GroupBox)
                {
                    GroupBox groupbox = (GroupBox)sender;
                    if(Settings.Default.darkTheme) {
                        backColor = addGreyLevel(backColor, 15);
                    }
                    else {
                        backColor = addGreyLevel(backColor, -10);
                    }
                    groupbox.BackColor = backColor;
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the current theme's back color without changing any control.
        /// </summary>
        public static Color getBackColor()
        {
            Color backColor = backColorLight;
            if (Settings.Default.darkTheme)
            {
                backColor = backColorDark;
            }
            return backColor;
        }

        public static Color getForeColor()
        {
            Color foreColor = foreColorLight;
            if (Settings.Default.darkTheme)
            {
                foreColor = foreColorDark;
            }
            return foreColor;
        }

        #region MenuStrip
        /// <summary>
        /// These are copied from the dark palette when the class initializes, so later changes to
        /// backColorDark or foreColorDark do not reach the menus.
        /// </summary>
        private static Color DarkMenuBackground = backColorDark;
        /// <summary>
        /// Highlight color for hovered, pressed and selected items; ImageMargin colors the icon
        /// column of drop-downs.
        /// </summary>
        private static Color DarkMenuHighlight = Color.FromArgb(111, 111, 111);
        private static Color ImageMargin = Color.FromArgb(131, 131, 131);
        private static Color DarkMenuTextColor = foreColorDark;

        /// <summary>
        /// Text and submenu arrows use the dark text color, check marks are drawn by hand, and
        /// every other color comes from MyColorTable.
        /// </summary>
        public class CustomToolStripRenderer : ToolStripProfessionalRenderer
        {
            public CustomToolStripRenderer() : base(new MyColorTable()) { }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                e.TextColor = DarkMenuTextColor;
                base.OnRenderItemText(e);
            }

            protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
            {
                if (e.Item is ToolStripMenuItem) e.ArrowColor = DarkMenuTextColor;
                base.OnRenderArrow(e);
            }

            /// <summary>
            /// The image rectangle shrinks by 2 pixels on each side horizontally and 3 vertically:
            /// a 16×16 box at (0,0) leaves 12×10 at (2,3), and the tick runs (2,8) → (6,13) →
            /// (14,3). The base method is not called, so no default glyph is drawn.
            /// </summary>
            protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
            {
                //Make the check mark render white:
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Rectangle checkRect = new Rectangle(e.ImageRectangle.Location, e.ImageRectangle.Size);
                checkRect.Inflate(-2, -3);
                using (System.Drawing.Pen pen = new System.Drawing.Pen(Color.White, 2))
                {
                    e.Graphics.DrawLines(pen, new Point[]{
                    new Point(checkRect.Left, checkRect.Bottom - checkRect.Height / 2),
                    new Point(checkRect.Left + checkRect.Width / 3, checkRect.Bottom),
                    new Point(checkRect.Right, checkRect.Top)});
                }
            }
        }

        /// <summary>
        /// The begin, middle and end of each gradient share one color, so menu backgrounds, margins
        /// and highlights are drawn flat.
        /// </summary>
        public class MyColorTable : ProfessionalColorTable
        {
            public override System.Drawing.Color ToolStripDropDownBackground
            {
                get { return DarkMenuBackground; }
            }

            public override System.Drawing.Color ImageMarginGradientBegin
            {
                get { return ImageMargin; }
            }
            public override System.Drawing.Color ImageMarginGradientMiddle
            {
                get { return ImageMargin; }
            }
            public override System.Drawing.Color ImageMarginGradientEnd
            {
                get { return ImageMargin; }
            }
            public override System.Drawing.Color MenuBorder
            {
                get { return System.Drawing.Color.LightGray; }
            }
            public override System.Drawing.Color MenuItemBorder
            {
                get { return System.Drawing.Color.Black; }
            }
            public override System.Drawing.Color MenuItemSelected
            {
                get { return DarkMenuHighlight; }
            }
            public override System.Drawing.Color MenuStripGradientBegin
            {
                get { return DarkMenuBackground; }
            }
            public override System.Drawing.Color MenuStripGradientEnd
            {
                get { return DarkMenuBackground; }
            }
            public override System.Drawing.Color MenuItemSelectedGradientBegin
            {
                get { return DarkMenuHighlight; }
            }
            public override System.Drawing.Color MenuItemSelectedGradientEnd
            {
                get { return DarkMenuHighlight; }
            }
            public override System.Drawing.Color MenuItemPressedGradientBegin
            {
                get { return DarkMenuHighlight; }
            }
            public override System.Drawing.Color MenuItemPressedGradientEnd
            {
                get { return DarkMenuHighlight; }
            }
            public override System.Drawing.Color ButtonSelectedGradientBegin
            {
                get { return DarkMenuHighlight; }
            }
            public override System.Drawing.Color ButtonSelectedGradientMiddle
            {
                get { return DarkMenuHighlight; }
            }
            public override System.Drawing.Color ButtonSelectedGradientEnd
            {
                get { return DarkMenuHighlight; }
            }
        }

        /// <summary>
        /// Picks the renderer by theme for context menus, menu strips and status strips; any other
        /// object is left unchanged. A new renderer is created on each call.
        /// </summary>
        public static void setMenuTheme(object menuObject)
        {
            if (Settings.Default.darkTheme)
            {
                if (menuObject is ContextMenuStrip)
                    ((ContextMenuStrip)menuObject).Renderer = new CustomToolStripRenderer();
                else if (menuObject is MenuStrip)
                    ((MenuStrip)menuObject).Renderer = new CustomToolStripRenderer();
                else if (menuObject is StatusStrip)
                    ((StatusStrip)menuObject).Renderer = new CustomToolStripRenderer();
            }
            else
            {
                if (menuObject is ContextMenuStrip)
                    ((ContextMenuStrip)menuObject).Renderer = new ToolStripProfessionalRenderer(new ProfessionalColorTable());
                else if (menuObject is MenuStrip)
                    ((MenuStrip)menuObject).Renderer = new ToolStripProfessionalRenderer(new ProfessionalColorTable());
                else if (menuObject is StatusStrip)
                    ((StatusStrip)menuObject).Renderer = new ToolStripProfessionalRenderer(new ProfessionalColorTable());
            }
        }
        #endregion MenuStrip

        /// <summary>
        /// Adds greyLevel to R, G and B alike, clamping each to 0–255; for example, (250,100,5)
        /// with +10 gives (255,110,15). The result is opaque whatever the input's alpha, and on
        /// failure the input color is returned.
        /// </summary>
        public static Color addGreyLevel(Color baseColor, int greyLevel)
        {
            Color newColor = baseColor;
            try
            {
                int newR = sumColorComponent(baseColor.R, greyLevel);
                int newG = sumColorComponent(baseColor.G, greyLevel);
                int newB = sumColorComponent(baseColor.B, greyLevel);
                newColor = Color.FromArgb(newR, newG, newB);
            }
            catch { }
            return newColor;
        }

        /// <summary>
        /// Clamps the sum: 200 + 80 gives 255, and 5 − 10 gives 0.
        /// </summary>
        private static int sumColorComponent(int value1, int value2)
        {
            int newValue = value1 + value2;
            if (newValue < 0)
            {
                newValue = 0;
            }
            else if (newValue > 255)
            {
                newValue = 255;
            }
            return newValue;
        }

        #region rect
        /// <summary>
        /// GetDC obtains a window's device context, and ReleaseDC returns it, so the two are used
        /// as a pair.
        /// </summary>
        [DllImport("user32", SetLastError = false)]
        static extern IntPtr GetDC(IntPtr hwnd);
        [DllImport("user32")]
        private static extern IntPtr ReleaseDC(
            IntPtr hwnd, IntPtr hdc);

        /// <summary>
        /// Finds a child window of parentHandle by class name and title, searching after
        /// childAfter.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindowEx(IntPtr parentHandle,
              IntPtr childAfter, string lclassName, string windowTitle);
        /// <summary>
        /// Fills lpRect with the window's bounds in screen coordinates.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
        /// <summary>
        /// Sequential layout makes the four ints match the Win32 RECT that GetWindowRect fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;        // x position of upper-left corner
            public int Top;         // y position of upper-left corner
            public int Right;       // x position of lower-right corner
            public int Bottom;      // y position of lower-right corner
        }

        /// <summary>
        /// Reads the window value selected by nIndex.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(
              IntPtr hWnd, int nIndex);

        #endregion rect

    }
}
