/*
 * Drives a shown Form1 through reflection, raising its protected drag-drop and mouse handlers and
 * clicking its menu items. It then checks the picture box image, labels, buttons, timers and print
 * preview output. Drop writes a generated gradient PNG, so pixel colours show which part of the
 * source survives a crop, trim or scale. Field reads private fields by name, so the tests depend
 * on the form's private field names.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Clip1.Tests
{
	public class Form1Tests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance of this class for each test, so each test starts with a new
		/// window.
		/// </summary>
		private readonly Form1 form = new Form1();

		public Form1Tests()
		{
			this.form.Show();
		}

		public void Dispose()
		{
			this.form.Dispose();
		}

		private T Field<T>(string name)
		{
			// Reads a private instance field by name; an unknown name makes GetField return null,
			// and the call then throws.
			return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
		}

		private ToolStripMenuItem Item(string name)
		{
			return this.Field<ToolStripMenuItem>(name);
		}

		private static void Raise(object target, string method, EventArgs args)
		{
			// Calls a protected On... handler directly with one argument, standing in for real
			// input; an unknown method name makes GetMethod return null, and Invoke then fails.
			target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { args });
		}

		// Drops a PNG whose pixel (x, y) is (x % 256, y % 256, 128) onto the window, as a file from the desktop.
		private PictureBox Drop(int width, int height)
		{
			// Every call overwrites the same temp file, one reason test parallelization is turned
			// off for this assembly.
			string path = Path.Combine(Path.GetTempPath(), "clip1-test.png");
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				for (int x = 0; x < width; x++)
				{
					for (int y = 0; y < height; y++)
					{
						bitmap.SetPixel(x, y, Color.FromArgb(x % 256, y % 256, 128));
					}
				}
				bitmap.Save(path, ImageFormat.Png);
			}
			return this.DropFile(path);
		}

		private PictureBox DropFile(string path)
		{
			DataObject data = new DataObject(DataFormats.FileDrop, new string[] { path });
			// Passes a one-file drop list straight to the form's OnDragDrop; the picture box is
			// read afterwards, so it holds whatever image the drop left.
			Raise(this.form, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
			return this.Field<PictureBox>("pictureBox1");
		}

		private void Drag(int x1, int y1, int x2, int y2, bool release)
		{
			PictureBox box = this.Field<PictureBox>("pictureBox1");
			Raise(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
			Raise(box, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
			if (release)
			{
				// With release false the button stays down, so the labels can be read while the
				// selection is still being dragged.
				Raise(box, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
			}
		}

		private void AssertPictureItemsEnabled(bool enabled)
		{
			// These four items act on the current picture and are expected to be enabled or
			// disabled together.
			foreach (string name in new string[] { "printToolStripMenuItem", "printPreviewToolStripMenuItem", "saveAsToolStripMenuItem", "copyToolStripMenuItem" })
			{
				Assert.Equal(enabled, this.Item(name).Enabled);
			}
		}

		private static bool IsRed(Color color)
		{
			// Compares ARGB values, because Color equality also compares names, and a pixel read
			// back never equals the named Color.Red.
			return color.ToArgb() == Color.Red.ToArgb();
		}

		[Fact]
		public void StartHasNoPictureToPrintSaveOrCopy()
		{
			this.AssertPictureItemsEnabled(false);
		}

		[Fact]
		public void DroppedFileShowsAtItsSize()
		{
			PictureBox box = this.Drop(300, 200);
			Assert.Equal(new Size(300, 200), box.Image.Size);
			Assert.Equal(new Size(300, 200), box.Size);
			this.AssertPictureItemsEnabled(true);
		}

		[Fact]
		public void DroppedFileThatIsNoPictureLeavesNothingToPrintOrCopy()
		{
			string path = Path.Combine(Path.GetTempPath(), "clip1-test.txt");
			File.WriteAllText(path, "no picture");
			// Every 100 ms this closes any open form other than the test window, so a window
			// opened while the drop is handled cannot keep DropFile from returning.
			System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
			closer.Interval = 100;
			closer.Tick += (sender, e) =>
			{
				foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (open != this.form)
					{
						open.Close();
					}
				}
			};
			closer.Start();
			Assert.Null(this.DropFile(path).Image);
			closer.Stop();
			this.AssertPictureItemsEnabled(false);
		}

		/// <summary>
		/// The third row drags from (140,90) to (40,85), only 5 pixels tall, so the 300x200 picture
		/// is expected uncropped. The fourth row drags backwards, yet still gives a 100x60 crop
		/// that starts at (40,30).
		/// </summary>
		[Theory]
		[InlineData(false, false, 40, 30, 140, 90, 100, 60)]
		[InlineData(true, false, 40, 30, 140, 90, 100, 200)]
		[InlineData(false, false, 140, 90, 40, 85, 300, 200)]
		[InlineData(false, true, 140, 90, 40, 30, 100, 60)]
		public void MouseSelectionCropsThePicture(bool sidesOnly, bool noBorder, int x1, int y1, int x2, int y2, int width, int height)
		{
			this.Item("cropSidesOnlyToolStripMenuItem").Checked = sidesOnly;
			this.Item("noBorderToolStripMenuItem").Checked = noBorder;
			PictureBox box = this.Drop(300, 200);
			this.Drag(x1, y1, x2, y2, true);
			Assert.Equal(new Size(width, height), box.Image.Size);
			Color corner = ((Bitmap)box.Image).GetPixel(0, 0);
			// An uncropped picture keeps source pixel (0,0). With the border off, the corner shows
			// the source pixel at the selection origin. Otherwise the corner is red.
			if (width == 300)
			{
				Assert.Equal(Color.FromArgb(0, 0, 128).ToArgb(), corner.ToArgb());
			}
			else if (noBorder)
			{
				Assert.Equal(Color.FromArgb(40, 30, 128).ToArgb(), corner.ToArgb());
			}
			else
			{
				Assert.True(IsRed(corner));
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ReduceShrinksToSevenTenths(bool noBorder)
		{
			this.Item("noBorderToolStripMenuItem").Checked = noBorder;
			PictureBox box = this.Drop(300, 200);
			this.Item("reduce50ToolStripMenuItem").PerformClick();
			// 0.7 of 300x200 is 210x140. Pixel (209,139) is the last one, and it is red only when
			// the border is drawn.
			Assert.Equal(new Size(210, 140), box.Image.Size);
			Assert.Equal(!noBorder, IsRed(((Bitmap)box.Image).GetPixel(209, 139)));
		}

		[Fact]
		public void IncreaseGrowsByTenSevenths()
		{
			PictureBox box = this.Drop(300, 200);
			this.Item("increaseFileSize50ToolStripMenuItem").PerformClick();
			// 300/0.7 = 428.57 and 200/0.7 = 285.71, so both expected sides are truncated.
			Assert.Equal(new Size(428, 285), box.Image.Size);
		}

		[Fact]
		public void TrimKeepsTheBottomRightPart()
		{
			PictureBox box = this.Drop(300, 200);
			this.Item("CropLeftandTopToolStripMenuItem").PerformClick();
			// The kept part is 80% of each side (240x160). It starts at (60,40), 20% in, and still
			// ends at source pixel (299,199), whose red value is 299 % 256 = 43.
			Assert.Equal(new Size(240, 160), box.Image.Size);
			Assert.Equal(Color.FromArgb(60, 40, 128).ToArgb(), ((Bitmap)box.Image).GetPixel(0, 0).ToArgb());
			Assert.Equal(Color.FromArgb(299 % 256, 199, 128).ToArgb(), ((Bitmap)box.Image).GetPixel(239, 159).ToArgb());
		}

		[Fact]
		public void NewDropsThePicture()
		{
			PictureBox box = this.Drop(300, 200);
			this.Item("newToolStripMenuItem").PerformClick();
			Assert.Null(box.Image);
			this.AssertPictureItemsEnabled(false);
		}

		[Fact]
		public void DraggingShowsSizeAndRatio()
		{
			Label dimensions = this.Field<Label>("dimensions");
			Label aspect = this.Field<Label>("PostAspect");
			ProgressBar bullseye = this.Field<ProgressBar>("Bullseye");
			this.Drop(300, 200);
			this.Drag(10, 10, 110, 40, false);
			// A 100x30 drag is expected to show no ratio and leave the progress bar at 0.
			Assert.Equal("", aspect.Text);
			Assert.Equal(0, bullseye.Value);
			this.Drag(10, 10, 110, 90, false);
			// A 100x80 drag is expected to show "8 x 10" and a full progress bar.
			Assert.Equal("100, 80", dimensions.Text.Trim());
			Assert.Equal("8 x 10", aspect.Text);
			Assert.Equal(100, bullseye.Value);
			this.Item("cropSidesOnlyToolStripMenuItem").Checked = true;
			this.Drag(10, 10, 110, 40, false);
			Assert.Equal("100, 30", dimensions.Text.Trim());
			Assert.Equal("8 x 10", aspect.Text);
		}

		[Fact]
		public void RedFlagShowsWhileTheBorderIsOn()
		{
			Button redflag = this.Field<Button>("redflag");
			ToolStripMenuItem noBorder = this.Item("noBorderToolStripMenuItem");
			noBorder.PerformClick();
			Assert.False(redflag.Visible);
			noBorder.PerformClick();
			Assert.True(redflag.Visible);
			redflag.PerformClick();
			Assert.True(noBorder.Checked);
			Assert.False(redflag.Visible);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void CopyBackBlinksTheButton(bool fromMenu)
		{
			Button copy = this.Field<Button>("copy1");
			this.Drop(300, 200);
			if (fromMenu)
			{
				this.Item("copyToolStripMenuItem").PerformClick();
			}
			else
			{
				copy.PerformClick();
			}
			Assert.Equal(Color.White, copy.ForeColor);
			Assert.Equal(Color.DarkSlateGray, copy.BackColor);
			Assert.True(this.Field<System.Windows.Forms.Timer>("blink_timer").Enabled);
		}

		[Fact]
		public void PasteWithNoPictureInClipboardChangesNothing()
		{
			// timer1 is expected to run from startup, before any paste.
			Assert.True(this.Field<System.Windows.Forms.Timer>("timer1").Enabled);
			this.Item("pasteToolStripMenuItem").PerformClick();
			Assert.Null(this.Field<PictureBox>("pictureBox1").Image);
			this.AssertPictureItemsEnabled(false);
		}

		[Theory]
		[InlineData(300, 200, false, 650, 433)]
		[InlineData(100, 300, false, 300, 900)]
		[InlineData(300, 200, true, 300, 200)]
		public void PrintFitsThePictureToTheMargins(int width, int height, bool actualSize, int printedWidth, int printedHeight)
		{
			PrintDocument document = this.Field<PrintDocument>("printDocument1");
			// Page units are hundredths of an inch; 100 on each side of 850x1100 leaves 650x900 to
			// print in.
			document.DefaultPageSettings.PaperSize = new PaperSize("Letter", 850, 1100);
			document.DefaultPageSettings.Margins = new Margins(100, 100, 100, 100);
			PreviewPrintController controller = new PreviewPrintController();
			document.PrintController = controller;
			this.Item("printActualSizeToolStripMenuItem").Checked = actualSize;
			this.Drop(width, height);
			this.Item("printToolStripMenuItem").PerformClick();
			Bitmap page = (Bitmap)controller.GetPreviewPageInfo()[0].Image;
			// Picture pixels all have blue 128, so a pixel inside the margin with blue 128 was
			// printed; checking 3 pixels inside and outside each edge allows for rounding.
			Func<int, int, bool> printed = (x, y) => page.GetPixel(100 + x, 100 + y).B == 128;
			Assert.True(printed(printedWidth - 3, printedHeight - 3));
			Assert.False(printed(printedWidth + 3, printedHeight / 2));
			Assert.False(printed(printedWidth / 2, printedHeight + 3));
		}

		[Theory]
		[InlineData(false, 20, 27, 30, 39)]
		[InlineData(true, 30, 39, 20, 27)]
		public void FixMarginsRaisesMarginsToThePrintableArea(bool landscape, int left, int right, int top, int bottom)
		{
			PageSettings settings = new PageSettings();
			settings.PaperSize = new PaperSize("Letter", 850, 1100);
			settings.Landscape = landscape;
			// Sets the private printable area directly, so the result does not depend on any
			// installed printer.
			typeof(PageSettings).GetField("printableArea", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(settings, new RectangleF(20, 30, 803, 1031));
			settings.Margins = new Margins(0, 100, 0, 100);
			this.form.FixMargins(settings);
			// Portrait: left 20 and top 30 come from the area origin, right is 850-20-803 = 27,
			// and bottom is 1100-30-1031 = 39. Landscape swaps the pairs. Margins of 100 are
			// already larger and stay as they are.
			Assert.Equal(new Margins(left, 100, top, 100), settings.Margins);
			settings.Margins = new Margins(0, 0, 0, 0);
			this.form.FixMargins(settings);
			Assert.Equal(new Margins(left, right, top, bottom), settings.Margins);
		}

		[Fact]
		public void ExitClosesTheWindow()
		{
			this.Item("exitToolStripMenuItem").PerformClick();
			// Exit is expected to close and dispose the form, not just hide it.
			Assert.True(this.form.IsDisposed);
		}
	}
}
