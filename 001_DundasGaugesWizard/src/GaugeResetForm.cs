namespace Dundas.Gauges.Wizard {
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using Dundas.Gauges.WinControl;

	/// <summary>
	/// Dialog that lets the user choose which gauge properties the wizard resets.
	/// </summary>
	public partial class GaugeResetForm : System.Windows.Forms.Form
	{ 
		#region " Private Members "

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButtonAppearance;
		private System.Windows.Forms.RadioButton radioButtonAll;

		private Button3D buttonOk;
		private Button3D buttonCancel;

		private bool resetAppearanceMode = true;
		internal float scaleX = 1;
		internal float scaleY = 1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion // Private Members

		#region " Constructors and Destructor "

		public GaugeResetForm()
		{
			InitializeComponent();

			try
			{
				// Set auto scale true/false depending on registry value
				// kAutoScale [DWORD] (0 - false, 1 - true)
				string	keyName = WizardTypeDescriptionProvider.GetRegistryKeyName( false );
				string	keyPath = WizardTypeDescriptionProvider.GetRegistryKeyBasePath() + keyName;
				RegistryKey serverKey = Registry.LocalMachine.OpenSubKey(keyPath);
				// Only an explicit value of 0 turns off auto-scaling. A missing key, a missing
				// value or a non-int value leaves AutoScale on, because the exception is
				// swallowed.
				if (serverKey.GetValue(AlriTorForm.kAutoScale) != null && 
					((int)serverKey.GetValue(AlriTorForm.kAutoScale)) == 0)
				{
					this.AutoScale = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && this.components != null )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion // Constructors and Destructor

		#region " Events "

		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both handlers write the same flag. Whichever radio button fires last decides the
			// value, and since the two are mutually exclusive they always agree.
			this.resetAppearanceMode = this.radioButtonAppearance.Checked;
		}

		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			this.resetAppearanceMode = !this.radioButtonAll.Checked;
		}

		#endregion // Events

		#region " Properties "

		/// <summary>
		/// True if the reset operation should only reset appearance properties.
		/// </summary>
		public bool ResetAppearanceOnly
		{
			get
			{
				return resetAppearanceMode;
			}
		}

		#endregion // Properties

		#region " Component Designer generated code "

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GaugeResetForm));
			this.label1 = new System.Windows.Forms.Label();
			this.radioButtonAppearance = new System.Windows.Forms.RadioButton();
			this.radioButtonAll = new System.Windows.Forms.RadioButton();
			this.buttonOk = new Dundas.Gauges.Wizard.Button3D();
			this.buttonCancel = new Dundas.Gauges.Wizard.Button3D();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(64, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(368, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select wizard reset options:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// radioButton1
			// 
			this.radioButtonAppearance.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonAppearance.Checked = true;
			this.radioButtonAppearance.ForeColor = System.Drawing.Color.White;
			this.radioButtonAppearance.Location = new System.Drawing.Point(176, 88);
			this.radioButtonAppearance.Name = "radioButton1";
			this.radioButtonAppearance.Size = new System.Drawing.Size(272, 32);
			this.radioButtonAppearance.TabIndex = 1;
			this.radioButtonAppearance.TabStop = true;
			this.radioButtonAppearance.Text = "Reset only gauge appearance properties (bar styles, colors, etc.) to their defaul" +
				"t value.";
			this.radioButtonAppearance.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButtonAll.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonAll.ForeColor = System.Drawing.Color.White;
			this.radioButtonAll.Location = new System.Drawing.Point(176, 120);
			this.radioButtonAll.Name = "radioButton2";
			this.radioButtonAll.Size = new System.Drawing.Size(272, 40);
			this.radioButtonAll.TabIndex = 2;
			this.radioButtonAll.Text = "Reset all gauge properties (appearance properties, scale start and stop positions" +
				", etc.) to their default value.";
			this.radioButtonAll.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// OK
			// 
			this.buttonOk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(0)), ((System.Byte)(103)));
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonOk.ForeColor = System.Drawing.Color.White;
			this.buttonOk.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonOk.Image")));
			this.buttonOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonOk.Location = new System.Drawing.Point(192, 179);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.ParentBackColor = System.Drawing.Color.SlateGray;
			this.buttonOk.Size = new System.Drawing.Size(96, 25);
			this.buttonOk.TabIndex = 18;
			this.buttonOk.Text = "";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// Cancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(0)), ((System.Byte)(103)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonCancel.Image")));
			this.buttonCancel.Location = new System.Drawing.Point(312, 179);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.ParentBackColor = System.Drawing.Color.SlateGray;
			this.buttonCancel.Size = new System.Drawing.Size(96, 25);
			this.buttonCancel.TabIndex = 19;
			this.buttonCancel.Text = "";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// GaugeResetForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(460, 230);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.radioButtonAppearance);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.radioButtonAll);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "GaugeResetForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "AlriTor - Reset Wizard";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlriTorForm_MouseDown);
			this.Load += new System.EventHandler(this.AlriTorForm_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AlriTorForm_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AlriTorForm_MouseMove);
			this.ResumeLayout(false);
		}

		private void AlriTorForm_Load(object sender, System.EventArgs e)
		{
			// Adjust scale factor 
			this.scaleX = (float)this.Width/(float)460;
			this.scaleY = (float)this.Height/(float)230;

			// Scale if scale factor is not 1
			try
			{
				if (this.scaleX != 1 || this.scaleY != 1)
				{
					System.Drawing.Drawing2D.Matrix	resizeMatrix = new System.Drawing.Drawing2D.Matrix();
					resizeMatrix.Scale( this.scaleX, this.scaleY );
					int newWidth = this.Width;
					int newHeight = this.Height;
					// Stretches the picture to the scaled window so the traced region lines up
					// with the controls.
					Bitmap newBitmap = new Bitmap( this.BackgroundImage, newWidth, newHeight );
					this.BackgroundImage = newBitmap;
				}
				// The region is computed after any rescale, so it follows the stretched bitmap. An
				// exception here leaves the form rectangular.
				this.Region = GetClientRegion();
			}
			catch
			{
			}

			// Resize buttons
			float done = buttonOk.Height/3.0F;
			float[] buttonShape = { done, done, done, done, done, done, done, done, done };
			this.buttonOk.buttonRadius = buttonShape;
			this.buttonCancel.buttonRadius = buttonShape;
		}

		/// <summary>
		/// Builds the window shape by tracing the outline of the background bitmap, where every
		/// pixel matching the top-left pixel counts as background. If BackgroundImage is not a
		/// Bitmap, the path stays empty.
		/// </summary>
		private Region GetClientRegion()
		{
			GraphicsPath path = new GraphicsPath();
			Bitmap bmp = this.BackgroundImage as Bitmap; //share bitmap object
			if ( bmp != null )
			{
				//get the starting point (hoping that top-left corner has no transparent area)
				Color bg_color = bmp.GetPixel(0,0);

				//search for first non bgcolor pixel
				int startX, startY;
				// Walks diagonally from (50,1) until it reaches a pixel that differs from the
				// corner colour. The bounds are checked only after GetPixel, so an image whose
				// diagonal is all background ends the scan by GetPixel throwing.
				for ( startX=50, startY=1; bmp.GetPixel(startX,startY)==bg_color && startX<bmp.Height && startX<bmp.Width; startX++, startY++)
				{ 
				}

				//this point is the start point of edge detection
				int x=startX;
				int y=startY;

				//the tracer vector of edge detection algorithm 
				//will always point at current border pixel
				//or to a pixel immediate outside the border

				//NOTE: directions of tracer vector
				//tracer=0    N direction
				//tracer=1    NE
				//tracer=2    E
				//tracer=3    SE
				//tracer=4    S
				//tracer=5    SW
				//tracer=6    W
				//tracer=7    NW
				//
				// NW  N  NE
				// W      E
				// SW  S  SE

				int tracerIdx=3;

				//we will need these values 
				//see reason for usage below
				int max_x_left=x;
				int max_y_left=y;

				//edge detection loop
				do
				{
					//remember x and y (used for region generation) 
					int lastX=x;
					int lastY=y;

					//get the next border pixel 
					int detectedTracer=FindNextBorderPixel(bmp, bg_color, tracerIdx, ref x, ref y);

					//compare border direction to its previous value
					//we need this for region reduction  (we shall remove linear dots)
					if(detectedTracer!=tracerIdx)
					{
						tracerIdx=detectedTracer;
						//add a line from previous border point to this one
						path.AddLine(max_x_left,max_y_left, lastX, lastY);
						max_x_left=lastX;
						max_y_left=lastY;
					}

					//check for end of detection
				} while (startX!=x || startY!=y);
			}
			path.CloseAllFigures();
			return new Region(path);
		}

		private int FindNextBorderPixel(Bitmap bmp, Color bg_color, int startTracerIdx, ref int x, ref int y)
		{
			//turn the tracer vector step by step (clockwise)
			//until it points at a pixel that is NOT bg
			int tracerIdx=startTracerIdx+6;
			if (tracerIdx>7)
			{
				tracerIdx-=8;
			}

			bool found=false;
			// If every one of the eight neighbours is background, this loop never ends.
			while (!found)
			{
				//calculate the positions of the neibour pixel
				//we take the vector direction and shift it by 1 pixel
				int tmpX=x;
				int tmpY=y;
				ShiftTracer(tracerIdx, 1, ref tmpX, ref tmpY);
				
				//check colors of the pixel pointed by vector
				if(bg_color == bmp.GetPixel(tmpX, tmpY))
				{
					//next direction
					tracerIdx++;
					if (tracerIdx>7)
					{
						tracerIdx-=8;
					}
				}
				else
				{
					found=true;
				}
			}

			//this is a border pixel so shift the vector and quit
			ShiftTracer(tracerIdx, 1, ref x, ref y);
			return tracerIdx;
		}

		private void ShiftTracer(int tracerIdx, int shift, ref int x, ref int y)
		{
			switch(tracerIdx)
			{
				case 0:
					y-=shift;
					break;
				case 1:
					y-=shift;
					x+=shift;
					break;
				case 2:
					x+=shift;
					break;
				case 3:
					y+=shift;
					x+=shift;
					break;
				case 4:
					y+=shift;
					break;
				case 5:
					y+=shift;
					x-=shift;
					break;
				case 6:
					x-=shift;
					break;
				case 7:
					y-=shift;
					x-=shift;
					break;
			}
		}
		private void AlriTorForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Point.Empty means no drag is in progress. MouseMove ignores movement until
			// dragCursor is set to a non-empty point.
			this.dragCursor = Point.Empty;
		}

		#endregion // Component Designer generated code
		#region " Form Dragging "

		private Point dragCursor = Point.Empty;

		#endregion

		private void AlriTorForm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(!dragCursor.IsEmpty)
			{
				// Calculate new position
				Point newPoint = new Point(this.Location.X, this.Location.Y);
				// Shifts the window by the pointer's movement relative to dragCursor, so the point
				// under the cursor stays fixed while the window moves.
				newPoint.X -= (dragCursor.X - e.X);
				newPoint.Y -= (dragCursor.Y - e.Y);
				this.Location = newPoint;
			}
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{	
			
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
		}
	}
}
