using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Imaging;

namespace Clip1
{
	public partial class Form1 : Form
	{
		private PictureBox pictureBox1;

		private PrintPreviewDialog printPreviewDialog1;

		private System.Drawing.Printing.PrintDocument printDocument1;

		private PrintDialog printDialog1;

		private PageSetupDialog pageSetupDialog1;

		private System.ComponentModel.IContainer components;

		protected bool bHaveMouse;

		protected ValueType ptOriginal;

		private MenuStrip menuStrip1;

		private ToolStripMenuItem fileToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator;

		private ToolStripMenuItem saveAsToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem printToolStripMenuItem;

		private ToolStripMenuItem printPreviewToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator6;

		private ToolStripMenuItem printSetupToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem exitToolStripMenuItem;

		private ToolStripMenuItem editToolStripMenuItem;

		private ToolStripMenuItem copyToolStripMenuItem;

		private ToolStripMenuItem pasteToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator4;

		private ToolStripMenuItem helpToolStripMenuItem;

		private ToolStripMenuItem aboutToolStripMenuItem;

		private ToolStripMenuItem newToolStripMenuItem;

		private System.Windows.Forms.Timer timer1;

		private NotifyIcon notifyIcon1;

		private ToolStripMenuItem optionsToolStripMenuItem;

		private ToolStripMenuItem verboseMessagesToolStripMenuItem;

		private Button Paste_button1;

		private ToolTip toolTip1;

		private ToolStripMenuItem reduce50ToolStripMenuItem;

		private ToolStripMenuItem printActualSizeToolStripMenuItem;

		private ToolStripMenuItem CropLeftandTopToolStripMenuItem;

		private ToolStripMenuItem noBorderToolStripMenuItem;

		private Button copy1;

		private System.Windows.Forms.Timer blink_timer;

		private Button redflag;

		private ToolStripMenuItem cropSidesOnlyToolStripMenuItem;

		private Panel panel1;

		private Panel panel2;

		private Label dimensions;

		private Label PostAspect;

		private ProgressBar Bullseye;

		private ToolStripMenuItem increaseFileSize50ToolStripMenuItem;

		protected ValueType ptLast;

		private bool isDrag;

		private Rectangle selection;

		private Point selectionStart;

		private Rectangle normalized;

		private bool ImageInitialized;

		private int LastWindowState;

		public Form1()
		{
			this.isDrag = false;
			this.ImageInitialized = false;
			this.LastWindowState = 0;
			bool flag = false;
			try
			{
				this.InitializeComponent();
				this.EnableControls(false);
				this.ptOriginal = default(Point);
				this.ptLast = default(Point);
				this.LastWindowState = 0;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			System.ComponentModel.IContainer container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.pictureBox1 = new PictureBox();
			this.printPreviewDialog1 = new PrintPreviewDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printDialog1 = new PrintDialog();
			this.pageSetupDialog1 = new PageSetupDialog();
			this.menuStrip1 = new MenuStrip();
			this.fileToolStripMenuItem = new ToolStripMenuItem();
			this.newToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator = new ToolStripSeparator();
			this.saveAsToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.printToolStripMenuItem = new ToolStripMenuItem();
			this.printPreviewToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.printSetupToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.exitToolStripMenuItem = new ToolStripMenuItem();
			this.editToolStripMenuItem = new ToolStripMenuItem();
			this.copyToolStripMenuItem = new ToolStripMenuItem();
			this.pasteToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.helpToolStripMenuItem = new ToolStripMenuItem();
			this.aboutToolStripMenuItem = new ToolStripMenuItem();
			this.optionsToolStripMenuItem = new ToolStripMenuItem();
			this.reduce50ToolStripMenuItem = new ToolStripMenuItem();
			this.increaseFileSize50ToolStripMenuItem = new ToolStripMenuItem();
			this.cropSidesOnlyToolStripMenuItem = new ToolStripMenuItem();
			this.noBorderToolStripMenuItem = new ToolStripMenuItem();
			this.printActualSizeToolStripMenuItem = new ToolStripMenuItem();
			this.CropLeftandTopToolStripMenuItem = new ToolStripMenuItem();
			this.verboseMessagesToolStripMenuItem = new ToolStripMenuItem();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.notifyIcon1 = new NotifyIcon(this.components);
			this.Paste_button1 = new Button();
			this.toolTip1 = new ToolTip(this.components);
			this.copy1 = new Button();
			this.redflag = new Button();
			this.blink_timer = new System.Windows.Forms.Timer(this.components);
			this.panel1 = new Panel();
			this.panel2 = new Panel();
			this.Bullseye = new ProgressBar();
			this.PostAspect = new Label();
			this.dimensions = new Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			this.pictureBox1.BackColor = Color.Transparent;
			this.pictureBox1.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBox1.BackgroundImage");
			this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
			this.pictureBox1.Location = new Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(754, 563);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
            this.pictureBox1.SizeChanged += new System.EventHandler(this.pictureBox1_SizeChanged);
			this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
			this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseMove += new MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.MouseUp += new MouseEventHandler(this.pictureBox1_MouseUp);
			this.printPreviewDialog1.AutoScrollMargin = new Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
			this.printPreviewDialog1.ClientSize = new Size(400, 300);
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = (Icon)componentResourceManager.GetObject("printPreviewDialog1.Icon");
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			this.printDialog1.UseEXDialog = true;
			this.menuStrip1.Dock = DockStyle.None;
			this.menuStrip1.ImageScalingSize = new Size(20, 20);
			this.menuStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.fileToolStripMenuItem,
				this.editToolStripMenuItem,
				this.helpToolStripMenuItem,
				this.optionsToolStripMenuItem
			});
			this.menuStrip1.Location = new Point(7, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(189, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.newToolStripMenuItem,
				this.toolStripSeparator,
				this.saveAsToolStripMenuItem,
				this.toolStripSeparator1,
				this.printToolStripMenuItem,
				this.printPreviewToolStripMenuItem,
				this.toolStripSeparator6,
				this.printSetupToolStripMenuItem,
				this.toolStripSeparator2,
				this.exitToolStripMenuItem
			});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new Size(37, 20);
			this.fileToolStripMenuItem.Text = "&File";
			this.newToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("newToolStripMenuItem.Image");
			this.newToolStripMenuItem.ImageTransparentColor = Color.Magenta;
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.ShortcutKeys = (Keys.N | Keys.Control);
			this.newToolStripMenuItem.Size = new Size(171, 22);
			this.newToolStripMenuItem.Text = "&New";
			this.newToolStripMenuItem.Click += new EventHandler(this.newToolStripMenuItem_Click);
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new Size(168, 6);
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new Size(171, 22);
			this.saveAsToolStripMenuItem.Text = "Save &As Jpg Image";
			this.saveAsToolStripMenuItem.Click += new EventHandler(this.FileSave_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(168, 6);
			this.printToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("printToolStripMenuItem.Image");
			this.printToolStripMenuItem.ImageTransparentColor = Color.Magenta;
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			this.printToolStripMenuItem.ShortcutKeys = (Keys.P | Keys.Control);
			this.printToolStripMenuItem.Size = new Size(171, 22);
			this.printToolStripMenuItem.Text = "&Print";
			this.printToolStripMenuItem.Click += new EventHandler(this.Print_Click);
			this.printPreviewToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("printPreviewToolStripMenuItem.Image");
			this.printPreviewToolStripMenuItem.ImageTransparentColor = Color.Magenta;
			this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
			this.printPreviewToolStripMenuItem.Size = new Size(171, 22);
			this.printPreviewToolStripMenuItem.Text = "Print Pre&view";
			this.printPreviewToolStripMenuItem.Click += new EventHandler(this.PrintPreview_Click);
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new Size(168, 6);
			this.printSetupToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("printSetupToolStripMenuItem.Image");
			this.printSetupToolStripMenuItem.Name = "printSetupToolStripMenuItem";
			this.printSetupToolStripMenuItem.Size = new Size(171, 22);
			this.printSetupToolStripMenuItem.Text = "Print Setup";
			this.printSetupToolStripMenuItem.Click += new EventHandler(this.Setup_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(168, 6);
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new Size(171, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
			this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.copyToolStripMenuItem,
				this.pasteToolStripMenuItem,
				this.toolStripSeparator4
			});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new Size(39, 20);
			this.editToolStripMenuItem.Text = "&Edit";
			this.copyToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("copyToolStripMenuItem.Image");
			this.copyToolStripMenuItem.ImageTransparentColor = Color.Magenta;
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = (Keys.C | Keys.Control);
			this.copyToolStripMenuItem.Size = new Size(253, 22);
			this.copyToolStripMenuItem.Text = "&Copy back to Clipboard";
			this.copyToolStripMenuItem.Click += new EventHandler(this.SaveImage_Click);
			this.pasteToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("pasteToolStripMenuItem.Image");
			this.pasteToolStripMenuItem.ImageTransparentColor = Color.Magenta;
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.ShortcutKeys = (Keys.V | Keys.Control);
			this.pasteToolStripMenuItem.Size = new Size(253, 22);
			this.pasteToolStripMenuItem.Text = "&Paste here from Clipboard";
			this.pasteToolStripMenuItem.Click += new EventHandler(this.GetImage_Click);
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new Size(250, 6);
			this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.aboutToolStripMenuItem
			});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new Size(44, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			
			this.aboutToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("aboutToolStripMenuItem.Image");
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new Size(116, 22);
			this.aboutToolStripMenuItem.Text = "&About...";
			this.aboutToolStripMenuItem.Click += new EventHandler(Menu_About);
			this.optionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.reduce50ToolStripMenuItem,
				this.increaseFileSize50ToolStripMenuItem,
				this.cropSidesOnlyToolStripMenuItem,
				this.noBorderToolStripMenuItem,
				this.printActualSizeToolStripMenuItem,
				this.CropLeftandTopToolStripMenuItem,
				this.verboseMessagesToolStripMenuItem
			});
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new Size(61, 20);
			this.optionsToolStripMenuItem.Text = "Options";
			this.reduce50ToolStripMenuItem.Name = "reduce50ToolStripMenuItem";
			this.reduce50ToolStripMenuItem.Size = new Size(186, 22);
			this.reduce50ToolStripMenuItem.Text = "Reduce File Size 50%";
			this.reduce50ToolStripMenuItem.Click += new EventHandler(this.reduce50ToolStripMenuItem_Click);
			this.increaseFileSize50ToolStripMenuItem.Name = "increaseFileSize50ToolStripMenuItem";
			this.increaseFileSize50ToolStripMenuItem.Size = new Size(186, 22);
			this.increaseFileSize50ToolStripMenuItem.Text = "Increase File Size 50%";
			this.increaseFileSize50ToolStripMenuItem.Click += new EventHandler(this.increaseFileSize50ToolStripMenuItem_Click);
			this.cropSidesOnlyToolStripMenuItem.CheckOnClick = true;
			this.cropSidesOnlyToolStripMenuItem.Name = "cropSidesOnlyToolStripMenuItem";
			this.cropSidesOnlyToolStripMenuItem.Size = new Size(186, 22);
			this.cropSidesOnlyToolStripMenuItem.Text = "Crop Sides Only";
			this.noBorderToolStripMenuItem.CheckOnClick = true;
			this.noBorderToolStripMenuItem.Name = "noBorderToolStripMenuItem";
			this.noBorderToolStripMenuItem.Size = new Size(186, 22);
			this.noBorderToolStripMenuItem.Text = "Disable Red Border";
			this.noBorderToolStripMenuItem.CheckedChanged += new EventHandler(this.noBorderToolStripMenuItem_CheckedChanged);
			this.printActualSizeToolStripMenuItem.CheckOnClick = true;
			this.printActualSizeToolStripMenuItem.Name = "printActualSizeToolStripMenuItem";
			this.printActualSizeToolStripMenuItem.Size = new Size(186, 22);
			this.printActualSizeToolStripMenuItem.Text = "Print w/o Scaling";
			this.CropLeftandTopToolStripMenuItem.Name = "CropLeftandTopToolStripMenuItem";
			this.CropLeftandTopToolStripMenuItem.Size = new Size(186, 22);
			this.CropLeftandTopToolStripMenuItem.Text = "Trim Left && Top 20%";
			this.CropLeftandTopToolStripMenuItem.Click += new EventHandler(this.CropLeftandTopToolStripMenuItem_Click);
			this.verboseMessagesToolStripMenuItem.CheckOnClick = true;
			this.verboseMessagesToolStripMenuItem.Name = "verboseMessagesToolStripMenuItem";
			this.verboseMessagesToolStripMenuItem.Size = new Size(186, 22);
			this.verboseMessagesToolStripMenuItem.Text = "Verbose Messages";
			this.timer1.Interval = 500;
			this.timer1.Tick += new EventHandler(this.GetImage_Click);
			this.notifyIcon1.BalloonTipTitle = "Clip11";
			this.notifyIcon1.Icon = (Icon)componentResourceManager.GetObject("notifyIcon1.Icon");
			this.notifyIcon1.Text = "Print Screen";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.Click += new EventHandler(this.notifyIcon1_Click);
			this.Paste_button1.BackColor = SystemColors.InactiveCaption;
			this.Paste_button1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Paste_button1.ForeColor = SystemColors.ActiveCaptionText;
			this.Paste_button1.Location = new Point(425, 1);
			this.Paste_button1.Name = "Paste_button1";
			this.Paste_button1.Size = new Size(150, 21);
			this.Paste_button1.TabIndex = 2;
			this.Paste_button1.Text = "Paste Here";
			this.toolTip1.SetToolTip(this.Paste_button1, "Paste Image here from Clipboard");
			this.Paste_button1.UseVisualStyleBackColor = false;
			this.Paste_button1.Click += new EventHandler(this.newToolStripMenuItem_Click);
			this.Paste_button1.MouseEnter += new EventHandler(this.Paste_button1_MouseEnter);
			this.Paste_button1.MouseLeave += new EventHandler(this.Paste_button1_MouseLeave);
			this.copy1.BackColor = Color.Orange;
			this.copy1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.copy1.ForeColor = Color.Black;
			this.copy1.Location = new Point(261, 1);
			this.copy1.Name = "copy1";
			this.copy1.Size = new Size(150, 21);
			this.copy1.TabIndex = 3;
			this.copy1.Text = "Copy Back";
			this.toolTip1.SetToolTip(this.copy1, "Copy Image back to Clipboard");
			this.copy1.UseVisualStyleBackColor = false;
			this.copy1.Click += new EventHandler(this.SaveImage_Click);
			this.redflag.BackColor = Color.White;
			this.redflag.FlatAppearance.BorderColor = Color.Red;
			this.redflag.FlatStyle = FlatStyle.Flat;
			this.redflag.Location = new Point(227, 4);
			this.redflag.Margin = new Padding(2, 2, 2, 2);
			this.redflag.Name = "redflag";
			this.redflag.Size = new Size(12, 13);
			this.redflag.TabIndex = 4;
			this.redflag.TabStop = false;
			this.toolTip1.SetToolTip(this.redflag, "Cropped image will have RED border");
			this.redflag.UseVisualStyleBackColor = false;
			this.redflag.Click += new EventHandler(this.redflag_Click);
			this.blink_timer.Interval = 1500;
			this.blink_timer.Tick += new EventHandler(this.blink_timer_Tick);
			this.panel1.AutoScroll = true;
			this.panel1.BackColor = Color.FromArgb(32, 32, 32);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 24);
			this.panel1.Margin = new Padding(2, 2, 2, 2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(754, 563);
			this.panel1.TabIndex = 5;
            this.panel2.Controls.Add(this.Bullseye);
            this.panel2.Controls.Add(this.copy1);
			this.panel2.Controls.Add(this.redflag);
			this.panel2.Controls.Add(this.PostAspect);
			this.panel2.Controls.Add(this.dimensions);
            this.panel2.Controls.Add(this.menuStrip1);
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Location = new Point(0, 0);
			this.panel2.Margin = new Padding(2, 2, 2, 2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(754, 24);
			this.panel2.TabIndex = 1;
			this.Bullseye.Location = new Point(702, 5);
			this.Bullseye.Name = "Bullseye";
			this.Bullseye.Size = new Size(48, 16);
			this.Bullseye.Style = ProgressBarStyle.Continuous;
			this.Bullseye.TabIndex = 5;
			this.PostAspect.AutoSize = true;
			this.PostAspect.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.PostAspect.Location = new Point(660, 4);
			this.PostAspect.Margin = new Padding(2, 0, 2, 0);
			this.PostAspect.Name = "PostAspect";
			this.PostAspect.Size = new Size(37, 13);
			this.PostAspect.TabIndex = 3;
			this.PostAspect.Text = "Ratio";
			this.dimensions.AutoSize = true;
			this.dimensions.Location = new Point(603, 4);
			this.dimensions.Margin = new Padding(2, 0, 2, 0);
			this.dimensions.Name = "dimensions";
			this.dimensions.Size = new Size(25, 13);
			this.dimensions.TabIndex = 2;
			this.dimensions.Text = "0, 0";
			base.AllowDrop = true;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(754, 587);
			base.Controls.Add(this.Paste_button1);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panel2);
			base.DoubleBuffered = true;
			base.HelpButton = true;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MainMenuStrip = this.menuStrip1;
			base.Name = "Form1";
			this.Text = "Print Clipboard (Ver. 1.60 © 2016 by B.Elrotra)";
			base.SizeChanged += new EventHandler(this.Form1_SizeChanged);
			base.DragDrop += new DragEventHandler(this.PictureDropped);
			base.DragEnter += new DragEventHandler(this.PictureDragging);
			base.HelpRequested += new HelpEventHandler(this.Form1_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}

		private void GetImage_Click(object sender, EventArgs e)
		{
			IDataObject dataObject = System.Windows.Forms.Clipboard.GetDataObject();
			if (dataObject != null && dataObject.GetDataPresent(System.Windows.Forms.DataFormats.Bitmap))
			{
				this.pictureBox1.Image = (Image)dataObject.GetData(DataFormats.Bitmap);
				this.EnableControls(true);
			}
			else
			{
				if (!this.timer1.Enabled)
				{
					System.Windows.Forms.MessageBox.Show("There is no Bitmap picture in the Clipboard");
				}
			}
		}

		private void Setup_Click(object sender, EventArgs e)
		{
			this.pageSetupDialog1.Document = this.printDocument1;
			if (this.pageSetupDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.FixMargins(this.printDocument1.DefaultPageSettings);
			}
		}

		private void PrintPreview_Click(object sender, EventArgs e)
		{
			this.printPreviewDialog1.Document = this.printDocument1;
			this.printPreviewDialog1.ShowDialog();
		}

		private void Print_Click(object sender, EventArgs e)
		{
			this.printPreviewDialog1.Document = this.printDocument1;
			this.printDocument1.Print();
		}

		public void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			float marginWidth = e.MarginBounds.Width;
			float marginHeight = e.MarginBounds.Height;
			float x = e.MarginBounds.Left;
			float y = e.MarginBounds.Top;
			if (!this.printDocument1.PrintController.IsPreview)
			{
				x -= e.PageSettings.HardMarginX;
				y -= e.PageSettings.HardMarginY;
			}
			float aspect = (float)((double)this.pictureBox1.Image.Width / (double)this.pictureBox1.Image.Height);
			float width = marginWidth;
			float height = (float)((double)marginWidth / (double)aspect);
			if ((double)height > (double)marginHeight)
			{
				height = marginHeight;
				width = (float)((double)aspect * (double)marginHeight);
			}
			if (this.printActualSizeToolStripMenuItem.Checked == true)
			{
				height = (float)this.pictureBox1.Height;
				width = (float)this.pictureBox1.Width;
			}
			e.Graphics.DrawImage(this.pictureBox1.Image, x, y, width, height);
			e.HasMorePages = false;
		}

		public void FixMargins(System.Drawing.Printing.PageSettings settings)
		{
			RectangleF printableArea = settings.PrintableArea;
			float left = printableArea.Left;
			float top = printableArea.Top;
			float right = (float)((double)settings.PaperSize.Width - printableArea.Width - printableArea.Left);
			float bottom = (float)((double)settings.PaperSize.Height - printableArea.Height - printableArea.Top);
			if (!settings.Landscape)
			{
				if ((float)settings.Margins.Left < left)
				{
					settings.Margins.Left = (int)left;
				}
				if ((float)settings.Margins.Top < top)
				{
					settings.Margins.Top = (int)top;
				}
				if ((float)settings.Margins.Right < right)
				{
					settings.Margins.Right = (int)right;
				}
				if ((float)settings.Margins.Bottom < bottom)
				{
					settings.Margins.Bottom = (int)bottom;
				}
			}
			else
			{
				if ((float)settings.Margins.Top < left)
				{
					settings.Margins.Top = (int)left;
				}
				if ((float)settings.Margins.Left < top)
				{
					settings.Margins.Left = (int)top;
				}
				if ((float)settings.Margins.Bottom < right)
				{
					settings.Margins.Bottom = (int)right;
				}
				if ((float)settings.Margins.Right < bottom)
				{
					settings.Margins.Right = (int)bottom;
				}
			}
		}

		private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.isDrag = true;
			}
			this.selectionStart = new Point(e.X, e.Y);
		}

		private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.isDrag)
			{
				int width = e.X - this.selectionStart.X;
				int height = e.Y - this.selectionStart.Y;
				this.selection = this.Normalize(new Rectangle(this.selectionStart.X, this.selectionStart.Y, width, height));
				this.pictureBox1.Refresh();
				this.ShowDimensions(width, height);
			}
		}

		private Rectangle Normalize(Rectangle arg)
		{
			this.normalized = arg;
			if (this.normalized.Width < 0)
			{
				this.normalized.X = this.normalized.X + this.normalized.Width;
				this.normalized.Width = -this.normalized.Width;
			}
			if (this.normalized.Height < 0)
			{
				this.normalized.Y = this.normalized.Y + this.normalized.Height;
				this.normalized.Height = -this.normalized.Height;
			}
			return this.normalized;
		}

		private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
		{
			this.isDrag = false;
			this.pictureBox1.Refresh();
			this.ProcessRubberBand();
			this.selection = new Rectangle(0, 0, 0, 0);
		}

		private void ShowDimensions(int width, int height)
		{
			this.dimensions.Text  = string.Format("{0}, {1} ", width, height);
			this.dimensions.Update();
			if (width != 0 && height != 0 && !this.cropSidesOnlyToolStripMenuItem.Checked)
			{
				double value = Math.Abs((double)height / (double)width);
				if (value > 1.0)
				{
					value = 1.0 / value;
				}
				string text = "";
				double deviation = Math.Abs(value - 1.0);
				if (deviation < 0.01)
				{
					text = "5 x 5";
				}
				else
				{
					deviation = Math.Abs(value - 0.8);
					if (deviation < 0.01)
					{
						text = "8 x 10";
					}
					else
					{
						deviation = Math.Abs(value - 0.7142857);
						if (deviation < 0.01)
						{
							text = "5 x 7";
						}
						else
						{
							deviation = Math.Abs(value - 0.6666667);
							if (deviation < 0.01)
							{
								text = "4 x 6";
							}
							else
							{
								deviation = Math.Abs(value - 0.757);
								if (deviation < 0.01)
								{
									text = "Letter";
								}
								else
								{
									deviation = Math.Abs(value - 0.5625);
									if (deviation < 0.01)
									{
										text = "9 x 16";
									}
									else
									{
										deviation = 1.0;
									}
								}
							}
						}
					}
				}
				this.PostAspect.Text = text;
				this.PostAspect.Update();
				if (deviation <= 0.01)
				{
					int score = 100 - Convert.ToInt32(deviation * 100.0 / 0.01);
					if (score >= 95)
					{
						score = 100;
					}
					this.Bullseye.Value = score;
				}
				else
				{
					this.Bullseye.Value = 0;
				}
				this.Bullseye.Update();
			}
		}

		private void SaveImage_Click(object sender, EventArgs e)
		{
			this.blinkOrange();
			if (this.ImageInitialized)
			{
				System.Windows.Forms.Clipboard.SetDataObject(this.pictureBox1.Image, true);
				if (System.Windows.Forms.CheckState.Checked == this.verboseMessagesToolStripMenuItem.CheckState)
				{
					System.Windows.Forms.MessageBox.Show("Image sent to Clipboard");
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("There is no Image to save", "Copy Back");
			}
		}

		private void FileSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "jpg files (*.jpg)|*.jpg|All files (*.*)|*.*";
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				System.IO.Stream stream = saveFileDialog.OpenFile();
				if (stream != null)
				{
					try
					{
						this.pictureBox1.Image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
					}
					finally
					{
						stream.Close();
					}
				}
			}
		}

		private void EnableControls(bool enable)
		{
			this.ImageInitialized = enable;
			this.printToolStripMenuItem.Enabled = enable;
			this.printPreviewToolStripMenuItem.Enabled = enable;
			this.saveAsToolStripMenuItem.Enabled = enable;
			this.copyToolStripMenuItem.Enabled = enable;
			this.timer1.Enabled = (enable == false);
		}

		private void PictureDropped(object sender, DragEventArgs e)
		{
			System.IO.FileStream fileStream = null;
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (files != null)
				{
					string path = files[0];
					try
					{
						fileStream = System.IO.File.OpenRead(path);
						using (Image image = Image.FromStream(fileStream, false, true))
						{
							this.pictureBox1.Image = new Bitmap(image);
						}
						fileStream.Close();
						this.EnableControls(true);
					}
					catch (Exception exception) when (exception is System.IO.IOException || exception is UnauthorizedAccessException)
					{
						System.Windows.Forms.MessageBox.Show("There was an error opening the bitmap.");
					}
					catch (ArgumentException)
					{
						if (fileStream != null)
						{
							fileStream.Close();
						}
						System.Windows.Forms.MessageBox.Show("There was an error opening the bitmap.");
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Only Bitmap pictures can be dropped here");
				}
			}
		}

		private void PictureDragging(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		private void Menu_About(object sender, EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show("Welcome to the Clip Print Screen program.\n\nThis application is best used to copy part or all of the screen to an email or word processing document.  It can also send the modified image to a printer. Scaling to the best size is automatic.\n\nJust hit your PRINT-SCREEN key in your application. Now click the PASTE-HERE button to see the image displayed. You may now use the mouse to CROP the image. Next COPY BACK to the clipboard for pasting into your document. (Note: the Paste button also acts as an Undo button.)\n\nIf the ALT + PRINT-SCREEN keyboard combination is used, only the current window would be displayed instead of the whole desktop. Use the FILE menu to print the result.  It will be automatically resized to fit the paper.\n\nOther Options:\n\n1. Use the mouse to select only a portion of the original image.\nInformation about pixels size and format ratio are in upper right.\nCancel the selection by reducing the box to less than 8 pixels.\nNote: the \"Paste Here\" button provides an \"Undo\" function.\n\n2. The smaller image may be copied back to the clipboard and then to another program such as an email letter.\n\n3. The image may be converted to a .jpg file and then saved.\n\n4. Most types of picture files may be \"dropped\" onto the program.\n\n5. The image may be printed Actual Size or Scaled (default).\n\n6. Various printing options are available in the print setup menu.\n\n\nClip c/w 2/25/2007, 4/22/2010, 1/21/2016 written by B. Elrotra");
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.pictureBox1.Image = null;
			this.pictureBox1.Size = new Size(0, 0);
			this.EnableControls(false);
		}

		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			System.Drawing.Graphics graphics = e.Graphics;
			System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Red, 4f);
			pen.DashStyle  = DashStyle.DashDotDot;
			graphics.DrawRectangle(pen, this.Normalize(this.selection));
			pen.Dispose();
		}

		private void Form1_SizeChanged(object sender, EventArgs e)
		{
			if (base.WindowState == FormWindowState.Minimized)
			{
				base.ShowInTaskbar = false;
				return;
			}
			base.ShowInTaskbar = true;
		}

		private void notifyIcon1_Click(object sender, EventArgs e)
		{
			if (base.WindowState == FormWindowState.Minimized)
			{
				base.WindowState = (FormWindowState)this.LastWindowState;
				return;
			}
			this.LastWindowState = (int)base.WindowState;
			base.WindowState = FormWindowState.Minimized;
		}

		private void Paste_button1_MouseEnter(object sender, EventArgs e)
		{
			this.Paste_button1.BackColor = Color.FromKnownColor(KnownColor.ActiveCaption);
		}

		private void Paste_button1_MouseLeave(object sender, EventArgs e)
		{
			this.Paste_button1.BackColor = Color.FromKnownColor(KnownColor.InactiveCaption);
		}

		private void Form1_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			System.Windows.Forms.MessageBox.Show("Welcome to the Clip Print Screen program.\n\nThis application is best used to copy part or all of the screen to an email or word processing document.  It can also send the modified image to a printer. Scaling to the best size is automatic.\n\nJust hit your PRINT-SCREEN key in your application. Now click the PASTE-HERE button to see the image displayed. You may now use the mouse to CROP the image. Next COPY BACK to the clipboard for pasting into your document. (Note: the Paste button also acts as an Undo button.)\n\nIf the ALT + PRINT-SCREEN keyboard combination is used, only the current window would be displayed instead of the whole desktop. Use the FILE menu to print the result.  It will be automatically resized to fit the paper.\n\nOther Options:\n\n1. Use the mouse to select only a portion of the original image.\nInformation about pixels size and format ratio are in upper right.\nCancel the selection by reducing the box to less than 8 pixels.\nNote: the \"Paste Here\" button provides an \"Undo\" function.\n\n2. The smaller image may be copied back to the clipboard and then to another program such as an email letter.\n\n3. The image may be converted to a .jpg file and then saved.\n\n4. Most types of picture files may be \"dropped\" onto the program.\n\n5. The image may be printed Actual Size or Scaled (default).\n\n6. Various printing options are available in the print setup menu.\n\n\nClip c/w 2/25/2007, 4/22/2010, 1/21/2016 written by B. Elrotra");
		}

		private void reduce50ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.pictureBox1.Image == null)
			{
				System.Windows.Forms.MessageBox.Show("No Image Present");
				return;
			}
			Rectangle fullSize = new Rectangle(0, 0, this.pictureBox1.Image.Width, this.pictureBox1.Image.Height);
			Rectangle reduced = new Rectangle(0, 0, this.pictureBox1.Image.Width * 7 / 10, this.pictureBox1.Image.Height * 7 / 10);
			Bitmap source = new Bitmap(this.pictureBox1.Image);
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(source);
			graphics.InterpolationMode  = InterpolationMode.HighQualityBicubic;
			graphics.DrawImage(this.pictureBox1.Image, reduced, fullSize, System.Drawing.GraphicsUnit.Pixel);
			if (this.noBorderToolStripMenuItem.Checked == false)
			{
				System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Red, 1f);
				graphics.DrawRectangle(pen, reduced.X, reduced.Y, reduced.Width - 1, reduced.Height - 1);
				pen.Dispose();
			}
			Bitmap bitmap = source.Clone(reduced, source.PixelFormat);
			graphics.Dispose();
			source.Dispose();
			this.pictureBox1.Image = bitmap;
			this.pictureBox1.Invalidate();
			this.pictureBox1.Update();
		}

		private void increaseFileSize50ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.pictureBox1.Image == null)
			{
				System.Windows.Forms.MessageBox.Show("No Image Present");
				return;
			}
			Rectangle enlarged = new Rectangle(0, 0, this.pictureBox1.Image.Width * 10 / 7, this.pictureBox1.Image.Height * 10 / 7);
			Bitmap bitmap = new Bitmap(enlarged.Width, enlarged.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
			graphics.InterpolationMode  = InterpolationMode.HighQualityBicubic;
			graphics.DrawImage(this.pictureBox1.Image, 0, 0, bitmap.Width, bitmap.Height);
			if (this.noBorderToolStripMenuItem.Checked == false)
			{
				System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Red, 1f);
				graphics.DrawRectangle(pen, enlarged.X, enlarged.Y, enlarged.Width - 1, enlarged.Height - 1);
				pen.Dispose();
			}
			graphics.Dispose();
			this.pictureBox1.Image = bitmap;
			this.pictureBox1.Invalidate();
			this.pictureBox1.Update();
		}

		private void CropLeftandTopToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.pictureBox1.Image == null)
			{
				System.Windows.Forms.MessageBox.Show("No Image Present");
				return;
			}
			int trimX = this.pictureBox1.Image.Width / 5;
			int trimY = this.pictureBox1.Image.Height / 5;
			Rectangle trimmed = new Rectangle(trimX, trimY, this.pictureBox1.Image.Width - trimX, this.pictureBox1.Image.Height - trimY);
			Bitmap bitmap = new Bitmap(this.pictureBox1.Image);
			this.pictureBox1.Image = bitmap.Clone(trimmed, bitmap.PixelFormat);
			bitmap.Dispose();
			this.pictureBox1.Invalidate();
			this.pictureBox1.Update();
		}

		private void blinkOrange()
		{
			this.blink_timer.Start();
			this.copy1.ForeColor = Color.White;
			this.copy1.BackColor = Color.DarkSlateGray;
		}

		private void blink_timer_Tick(object sender, EventArgs e)
		{
			this.copy1.ForeColor = Color.Black;
			this.copy1.BackColor = Color.Orange;
			this.blink_timer.Stop();
		}

		private void noBorderToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
            this.redflag.Visible = (this.noBorderToolStripMenuItem.Checked == false);
            this.redflag.Update();
		}

        private void redflag_Click(object sender, EventArgs e)
        {
            this.noBorderToolStripMenuItem.Checked = true;
            this.redflag.Visible = (this.noBorderToolStripMenuItem.Checked == false);
            this.redflag.Update();
        }

        private void pictureBox1_SizeChanged(object sender, System.EventArgs e)
        {
            this.ShowDimensions(this.pictureBox1.Width, this.pictureBox1.Height);
        }
    }
}
