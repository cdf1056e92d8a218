/*
 * Crops the shown picture to the mouse selection, clipped to the image bounds. With the sides-only
 * option the crop keeps the full height. Unless borders are turned off, it draws a one-pixel red
 * frame on the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Clip1
{
	public partial class Form1
	{
		private void ProcessRubberBand()
		{
			this.pictureBox1.Invalidate();
			if (this.pictureBox1.Image == null)
			{
				return;
			}
			// Selection parts outside the image are dropped: on a 300x200 image, a selection of
			// (250,150,100,100) becomes (250,150,50,50).
			Rectangle rectangle = Rectangle.Intersect(this.selection, new Rectangle(0, 0, this.pictureBox1.Image.Width, this.pictureBox1.Image.Height));
			// Crops smaller than 8 pixels on either side, including an empty intersection, leave
			// the picture unchanged.
			if (rectangle.Width < 8 || rectangle.Height < 8)
			{
				return;
			}
			if (this.cropSidesOnlyToolStripMenuItem.Checked)
			{
				rectangle.Y = 0;
				rectangle.Height = this.pictureBox1.Image.Height;
			}
			Bitmap source = new Bitmap(this.pictureBox1.Image);
			Bitmap bitmap = source.Clone(rectangle, source.PixelFormat);
			source.Dispose();
			if (this.noBorderToolStripMenuItem.Checked == false)
			{
				System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
				System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Red, 1f);
				// Width-1 and height-1 keep the frame on the last row and column instead of just
				// outside them.
				graphics.DrawRectangle(pen, 0, 0, bitmap.Width - 1, bitmap.Height - 1);
				pen.Dispose();
				graphics.Dispose();
			}
			this.pictureBox1.Image = bitmap;
		}
	}
}
