/*
 * Draws small images at run time: 16×16 glyphs in one solid color (circle, checkbox, plus, cross,
 * filled square), a one-pixel border over a copy of an image, a recolored copy of a bitmap, and
 * menu item backgrounds sized from a ToolStripItem's bounds. Most methods return null if drawing
 * throws, while ChangeToColor lets exceptions propagate. Each call creates a new image that the
 * caller owns and must dispose.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

namespace simplechanger {
    static class ClassMyImages {

        /// <summary>
        /// A 13-pixel anti-aliased disc drawn from (2,2) on a transparent 16×16 bitmap.
        /// </summary>
        public static Image getCircle(Color color) {
            Bitmap image = null;
            try {
                
                image = new Bitmap(16, 16);
                using (Graphics graph = Graphics.FromImage(image)) {
                    graph.SmoothingMode = SmoothingMode.AntiAlias;
                    using (Brush b = new SolidBrush(color)) {
                        graph.FillEllipse(b, 2, 2, 13, 13);
                    }
                }
            } catch { 
                image = null;
            }
            return image;
        }

        /// <summary>
        /// A 2-pixel square frame from pixel 1 to 14 made of four bars; when check is true a 6×6
        /// square fills the center from (5,5).
        /// </summary>
        public static Image getCheckbox(Color color, bool check = false) {
            Bitmap image = null;
            try {
                
                image = new Bitmap(16, 16);
                using (Graphics graph = Graphics.FromImage(image)) {
                    using (Brush b = new SolidBrush(color)) {
                        graph.FillRectangle(b, 1, 1, 14, 2);
                        graph.FillRectangle(b, 1, 13, 14, 2);
                        graph.FillRectangle(b, 1, 1, 2, 14);
                        graph.FillRectangle(b, 13, 1, 2, 14);

                        if (check) {
                            graph.FillRectangle(b, 5, 5, 6, 6);
                        }

                    }
                }
            } catch { 
                image = null;
            }
            return image;
        }

        /// <summary>
        /// Draws on a new Bitmap copy, leaving the source image unchanged; width minus 1 keeps the
        /// rectangle's right and bottom edges inside the bitmap.
        /// </summary>
        public static Image addBorderInside(Image image, Color color) {
            try {
                var bmp = new Bitmap(image);
                using (var g = Graphics.FromImage(bmp))
                using (var pen = new Pen(color)) {
                    g.DrawRectangle(pen, 0, 0, image.Width - 1, image.Height - 1);
                }
                return bmp;
            } catch {
                return null;
            }
        }
        /// <summary>
        /// Two 4-pixel-thick bars crossing at the center, each spanning pixels 1 to 14.
        /// </summary>
        public static Image getPlus(Color color) {
            Bitmap image = null;
            try {
                
                image = new Bitmap(16,16);
                using (Graphics graph = Graphics.FromImage(image)) {
                    using (Brush b = new SolidBrush(color)) {
                        graph.FillRectangle(b, 6,1,4,14);
                        graph.FillRectangle(b, 1, 6, 14, 4);
                    }

                }
            }
            catch {
                image = null;
            }
            return image;
        }

        /// <summary>
        /// Two anti-aliased 4-pixel diagonals from corner to corner.
        /// </summary>
        public static Image getCross(Color color) {
            Bitmap image = null;
            try {

                image = new Bitmap(16, 16);
                using (Graphics graph = Graphics.FromImage(image)) {
                    graph.SmoothingMode = SmoothingMode.AntiAlias;
                    using (Pen p = new Pen(color, 4)) {
                        graph.DrawLine(p,1,1,14,14);
                        graph.DrawLine(p, 1, 14, 14, 1);
                    }

                }
            } catch {
                image = null;
            }
            return image;
        }

        public static Image getFullSquare(Color color) {
            Bitmap image = null;
            try {

                image = new Bitmap(16,16);
                using (Graphics graph = Graphics.FromImage(image)) {
                    graph.Clear(color);
                }
            } catch {
                image = null;
            }
            return image;
        }
        /// <summary>
        /// The color matrix zeroes every red, green and blue input and adds the target color's
        /// channels through the last row, while the alpha row keeps the original alpha. Every pixel
        /// becomes color c with its own transparency, so the image's shape is kept and recolored.
        /// </summary>
        public static Bitmap ChangeToColor(Bitmap bmp, Color c) {

            Bitmap bmp2 = new Bitmap(bmp.Width, bmp.Height);

            using (Graphics graph = Graphics.FromImage(bmp2)) {
                var r = c.R / 255.0f;
                var g = c.G / 255.0f;
                var b = c.B / 255.0f;

                var colorMatrix = new ColorMatrix(new float[][]
                {
                            new float[] { 0,0,0,0,0 },
                            new float[] { 0,0,0,0,0 },
                            new float[] { 0,0,0,0,0 },
                            new float[] { 0, 0, 0, 1, 0 },
                            new float[] { r,g,b,0,1 }
                });

                using (ImageAttributes imageAttributes = new ImageAttributes()) {
                    imageAttributes.SetColorMatrix(colorMatrix);

                    graph.DrawImage(
                        bmp,
                        new Rectangle(0, 0, bmp.Width, bmp.Height),
                        0, 0, bmp.Width, bmp.Height,
                        GraphicsUnit.Pixel,
                        imageAttributes);
                }
            }
            return bmp2;
        }

        /// <summary>
        /// Transparent bitmap the size of the menu item with a 6-pixel-wide vertical bar ending 4
        /// pixels from the right edge and inset 3 pixels top and bottom.
        /// </summary>
        public static Bitmap menuBackImage(ToolStripItem toolStripItem, Color color) {
            try {
                var bmp = new Bitmap(toolStripItem.Bounds.Width, toolStripItem.Bounds.Height);
                using (Graphics graph = Graphics.FromImage(bmp)) {
                    
                    using (Brush b = new SolidBrush(color)) {

                        graph.FillRectangle(b, bmp.Width - 10, 3, 6, bmp.Height - 6);
                    }
                }
                return bmp;
            }
            catch {
                return null;
            }
        }
        /// <summary>
        /// Transparent bitmap the size of the menu item with a 2-pixel line along the bottom, inset
        /// 15 pixels from each side.
        /// </summary>
        public static Bitmap menuBackLine(ToolStripItem toolStripItem, Color color) {
            try {
                var bmp = new Bitmap(toolStripItem.Bounds.Width, toolStripItem.Bounds.Height);
                using (Graphics graph = Graphics.FromImage(bmp)) {
                    using (Brush b = new SolidBrush(color)) {
                        graph.FillRectangle(b, 15, bmp.Height - 2, bmp.Width - 30, 2);                        
                    }
                }
                return bmp;
            }
            catch {
                return null;
            }
        }
    }
}
