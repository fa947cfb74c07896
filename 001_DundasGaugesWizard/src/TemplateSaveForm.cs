/*
 * Borderless Windows Forms dialog that saves a gauge template, as binary or XML, to a file the
 * user names. The caller passes the gauge control to SetGaugeControl before the form loads. That
 * call sets the static usePhoenixTemplatesFolder flag, which OnLoad reads to choose the registry
 * key. OnLoad stretches the background to the form size and traces the image's outline into a
 * window Region. It then reads the templates folder from the registry and proposes the first free
 * "docN" name. OnButtonOK works only through reflection: it sets StorageFormat, IsTemplate and
 * SaveATemplateVersion on the control's Gauge object, then invokes its Save(Stream) method. The
 * mouse handlers let the user drag the borderless window.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	public partial class TemplateSaveForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reused on every browse click; its filter, file name and starting folder are reset from
        /// the text boxes each time.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog fileDialog;
        private System.Windows.Forms.TextBox templateFileNameTB;
        private System.Windows.Forms.TextBox templateFolderTB;
        private System.Windows.Forms.Button buttonDialog;
        private System.Windows.Forms.RadioButton binary;
        private System.Windows.Forms.RadioButton xml;
        private System.Windows.Forms.ToolTip toolTipSaveTemplate;
        /// <summary>
        /// Stays empty unless the registry supplies a templates folder; OnLoad only creates the
        /// folder and numbers names when it is non-empty.
        /// </summary>
        private string defaultTemplatePath = string.Empty;
        private IDesignerHost designerHost = null;
        /// <summary>
        /// Held as object and reached only by reflection; while it is null, OK saves nothing.
        /// </summary>
        private object gaugeControl = null;
        private Button3D buttonCancel;
        private Button3D ButtonOK;
        private Button3D buttonSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton allGaugesFormat;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Hides the Form member of the same name; Dispose releases it, which also disposes the
        /// tooltip registered with it.
        /// </summary>
        new private System.ComponentModel.IContainer components;

        public TemplateSaveForm()
        {
            InitializeComponent();

            try
            {
                // The Wow6432Node path is used when AlriTorForm.isWizardVersion64Bit is set.
                string registryKey = (AlriTorForm.isWizardVersion64Bit) ? "Software\\Wow6432Node\\Dundas\\WinForms2.0" : "Software\\Dundas\\WinForms2.0";
                Microsoft.Win32.RegistryKey key =
                    Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryKey);
                // Only an explicit value of 0 turns autoscaling off. A missing key, a missing
                // value or a non-int value ends in the empty catch, and the designer settings stay
                // in force.
                if (key.GetValue("AutoscaleWizardForms") != null && (int)key.GetValue("AutoscaleWizardForms") == 0)
                {
                    this.AutoScale = false;
                }
            }
            catch
            {
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
                components.Dispose();
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout with a 500x240 client size and no border, so Width and Height equal the
        /// client size. OnLoad divides by these values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TemplateSaveForm));
            this.templateFileNameTB = new System.Windows.Forms.TextBox();
            this.templateFolderTB = new System.Windows.Forms.TextBox();
            this.buttonDialog = new System.Windows.Forms.Button();
            this.fileDialog = new System.Windows.Forms.SaveFileDialog();
            this.binary = new System.Windows.Forms.RadioButton();
            this.xml = new System.Windows.Forms.RadioButton();
            this.toolTipSaveTemplate = new System.Windows.Forms.ToolTip(this.components);
            this.buttonCancel = new Dundas.Gauges.Wizard.Button3D();
            this.ButtonOK = new Dundas.Gauges.Wizard.Button3D();
            this.buttonSave = new Dundas.Gauges.Wizard.Button3D();
            this.label1 = new System.Windows.Forms.Label();
            this.allGaugesFormat = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // templateFileNameTB
            // 
            this.templateFileNameTB.BackColor = System.Drawing.Color.AliceBlue;
            this.templateFileNameTB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.templateFileNameTB.Location = new System.Drawing.Point(144, 77);
            this.templateFileNameTB.Name = "templateFileNameTB";
            this.templateFileNameTB.Size = new System.Drawing.Size(328, 20);
            this.templateFileNameTB.TabIndex = 1;
            this.templateFileNameTB.Text = "";
            this.toolTipSaveTemplate.SetToolTip(this.templateFileNameTB, "Name you want to save the template (.dgtx/.dgtz) file as ");
            // 
            // templateFolderTB
            // 
            this.templateFolderTB.BackColor = System.Drawing.Color.AliceBlue;
            this.templateFolderTB.ForeColor = System.Drawing.Color.MidnightBlue;
            this.templateFolderTB.Location = new System.Drawing.Point(144, 120);
            this.templateFolderTB.Name = "templateFolderTB";
            this.templateFolderTB.Size = new System.Drawing.Size(296, 20);
            this.templateFolderTB.TabIndex = 3;
            this.templateFolderTB.Text = "";
            this.toolTipSaveTemplate.SetToolTip(this.templateFolderTB, "Folder where you want to save the template file");
            // 
            // buttonDialog
            // 
            this.buttonDialog.BackColor = System.Drawing.Color.Transparent;
            this.buttonDialog.ForeColor = System.Drawing.Color.MidnightBlue;
            this.buttonDialog.Location = new System.Drawing.Point(448, 118);
            this.buttonDialog.Name = "buttonDialog";
            this.buttonDialog.Size = new System.Drawing.Size(24, 22);
            this.buttonDialog.TabIndex = 4;
            this.buttonDialog.Text = "...";
            this.toolTipSaveTemplate.SetToolTip(this.buttonDialog, "Click here to change the location where you want to save the template.");
            this.buttonDialog.Click += new System.EventHandler(this.OnButtonDialogClick);
            // 
            // fileDialog
            // 
            this.fileDialog.FileName = "doc1";
            // 
            // binary
            // 
            this.binary.BackColor = System.Drawing.Color.Transparent;
            this.binary.Checked = true;
            this.binary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.binary.ForeColor = System.Drawing.Color.White;
            this.binary.Location = new System.Drawing.Point(160, 144);
            this.binary.Name = "binary";
            this.binary.Size = new System.Drawing.Size(189, 32);
            this.binary.TabIndex = 6;
            this.binary.TabStop = true;
            this.binary.Text = "Save as binary .dgtz format";
            this.toolTipSaveTemplate.SetToolTip(this.binary, "In this format, the object properties are fixed and cannot be edited manually");
            // 
            // xml
            // 
            this.xml.BackColor = System.Drawing.Color.Transparent;
            this.xml.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.xml.ForeColor = System.Drawing.Color.White;
            this.xml.Location = new System.Drawing.Point(339, 144);
            this.xml.Name = "xml";
            this.xml.Size = new System.Drawing.Size(149, 32);
            this.xml.TabIndex = 7;
            this.xml.Text = "Save as xml .dgtx format";
            this.toolTipSaveTemplate.SetToolTip(this.xml, "Choose this format if you want to edit the object properties manually, or to view" +
                    " the properties using a Notepad or an XML editor");
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(0)), ((System.Byte)(103)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.Location = new System.Drawing.Point(368, 469);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.ParentBackColor = System.Drawing.Color.SlateGray;
            this.buttonCancel.Size = new System.Drawing.Size(96, 25);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            // 
            // ButtonOK
            // 
            this.ButtonOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(0)), ((System.Byte)(103)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ButtonOK.ForeColor = System.Drawing.Color.White;
            this.ButtonOK.Image = ((System.Drawing.Bitmap)(resources.GetObject("ButtonOK.Image")));
            this.ButtonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonOK.Location = new System.Drawing.Point(232, 192);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.ParentBackColor = System.Drawing.Color.SlateGray;
            this.ButtonOK.Size = new System.Drawing.Size(96, 25);
            this.ButtonOK.TabIndex = 16;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.Click += new System.EventHandler(this.OnButtonOK);
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(0)), ((System.Byte)(103)));
            this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Image = ((System.Drawing.Bitmap)(resources.GetObject("buttonSave.Image")));
            this.buttonSave.Location = new System.Drawing.Point(352, 192);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.ParentBackColor = System.Drawing.Color.SlateGray;
            this.buttonSave.Size = new System.Drawing.Size(96, 25);
            this.buttonSave.TabIndex = 17;
            this.buttonSave.Text = "Cancel";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(144, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "Folder";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // allGaugesFormat
            // 
            this.allGaugesFormat.BackColor = System.Drawing.Color.Transparent;
            this.allGaugesFormat.Checked = true;
            this.allGaugesFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.allGaugesFormat.ForeColor = System.Drawing.Color.White;
            this.allGaugesFormat.Location = new System.Drawing.Point(168, 144);
            this.allGaugesFormat.Name = "allGaugesFormat";
            this.allGaugesFormat.Size = new System.Drawing.Size(184, 32);
            this.allGaugesFormat.TabIndex = 6;
            this.allGaugesFormat.TabStop = true;
            this.allGaugesFormat.Text = "Save as binary .dgtz format";
            this.toolTipSaveTemplate.SetToolTip(this.allGaugesFormat, "In this format, the object properties are fixed and cannot be edited manually");
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(144, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 23);
            this.label4.TabIndex = 0;
            this.label4.Text = "File name";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TemplateSaveForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 13);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(500, 240);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonDialog);
            this.Controls.Add(this.templateFileNameTB);
            this.Controls.Add(this.xml);
            this.Controls.Add(this.templateFolderTB);
            this.Controls.Add(this.binary);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.allGaugesFormat);
            this.Controls.Add(this.label4);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TemplateSaveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AlriTor for WinForms - Save Template Dialog";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TemplateSaveForm_MouseDown);
            this.Load += new System.EventHandler(this.OnLoad);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TemplateSaveForm_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TemplateSaveForm_MouseMove);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Ratio of the loaded size to the 500x240 design size; a form grown to 625 pixels wide
        /// gives 1.25.
        /// </summary>
        internal float FormScaleFactorX = 1f;
        internal float FormScaleFactorY = 1f;

        /// <summary>
        /// On Form load initialise the path of the template.
        /// </summary>
        void OnLoad( object sender, System.EventArgs e )
        {
            FormScaleFactorX = (float)this.Width / (float)500;
            FormScaleFactorY = (float)this.Height / (float)240;
            // transform background image below here.

            try
            {
                // When the form was rescaled, the bitmap is resampled to the current size so that
                // GetFormRegion traces pixels at the real size.
                if (FormScaleFactorX != 1.0 || FormScaleFactorY != 1.0)
                {
                    Matrix matrix = new Matrix();
                    matrix.Scale(FormScaleFactorX, FormScaleFactorY);

                    int w = this.Width;
                    int h = this.Height;
                    Bitmap backgroundImage = new Bitmap(this.BackgroundImage, w, h);

                    this.BackgroundImage = backgroundImage;
                }
                // Any exception while resampling or tracing, such as GetPixel leaving the bitmap,
                // is swallowed and the Region is left unchanged.
                Region = GetFormRegion();
            }
            catch
            {
            }

            // Corner radius is a third of the OK button's height, about 8.33 for a 25-pixel
            // button; both buttons share the same array.
            float radius = (float)ButtonOK.Height / 3f;
            float[] roundings = { radius, radius, radius, radius, radius, radius, radius, radius, radius };
            buttonSave.buttonRadius = roundings;
            this.ButtonOK.buttonRadius = roundings;

            try
            {
                string registryPath = "";
                // This flag comes from SetGaugeControl, so that call has to happen before the form
                // loads to affect the path.
                if (usePhoenixTemplatesFolder)
                    registryPath = "Software\\Wow6432Node\\Dundas\\WinForms2.0";
                else
                    registryPath = "Software\\Dundas\\WinForms2.0";
                RegistryKey key =
                    Registry.LocalMachine.OpenSubKey(registryPath);
                if (key != null)
                {
                    // A value of "C:\G\" becomes "C:\G\Template"; TrimEnd stops the backslash from
                    // being doubled.
                    string templatesFolder = (string)key.GetValue("DundasGaugeTemplates");
                    if (templatesFolder != null)
                        this.defaultTemplatePath = templatesFolder.TrimEnd('\\') + "\\" + "Template";
                }
            }
            catch
            {
            }

            this.templateFolderTB.Text = this.defaultTemplatePath;

            // Try to create the folder if it does not exist.
            if (this.defaultTemplatePath.Length > 0 && !Directory.Exists(this.defaultTemplatePath))
            {
                // A failed create is ignored; the folder text box still shows the path.
                try
                {
                    Directory.CreateDirectory(this.defaultTemplatePath);
                }
                catch
                {
                }
            }

            // Used as the name when no templates folder is known.
            string templateName = "doc1";
            if (this.defaultTemplatePath.Length > 0)
            {
                // Picks the first docN with no matching .dgtx file: with doc1.dgtx and doc2.dgtx
                // present it picks doc3. Only .dgtx is checked, and if doc1 to doc999 all exist
                // the name ends up as doc999.
                for (int docNumber = 1; docNumber < 1000; docNumber++)
                {
                    templateName = "doc" + docNumber.ToString();

                    if (!File.Exists(this.defaultTemplatePath + "\\" + templateName + ".dgtx"))
                        break;
                }
            }

            this.templateFileNameTB.Text = templateName;
        }

        /// <summary>
        /// Builds the window shape from the background bitmap. The colour at (0,0) is treated as
        /// outside. A walk from (50,1) steps diagonally down-right until it reaches another colour,
        /// and that point starts the outline. GetNextBound then follows the edge, and a line is
        /// added only at each change of direction, so straight runs become single segments. The
        /// trace stops on its return to the start point. A background that is not a Bitmap is not
        /// traced.
        /// </summary>
        Region GetFormRegion() 
        { 
                GraphicsPath gp = new GraphicsPath();

 
                Bitmap scaledOriginal = this.BackgroundImage as Bitmap; 
                if (scaledOriginal != null) 
                { 
                    Color color = scaledOriginal.GetPixel(0, 0); // assume outline color at 0, 0

                    // Find the top left corner of the visible area by
                    // moving along the color until we hit some other color
                    int left = 50; int top = 1;
                    // left and top grow together, so top always equals left minus 49.
                    while (scaledOriginal.GetPixel(left, top) == color &&
                           left < scaledOriginal.Height && left < scaledOriginal.Width)
                    {
                        left++; top++;
                    }
                    int endLeft = left, endTop = top;

                    // Keep track of our position on the edge between corners.
                    int currentLeft = left, currentTop = top;
                    // 3 is the down-right step matching the approach walk, so the first search in
                    // GetNextBound starts at direction 1.
                    int lastDir = 3;

                    do
                    {
                        int beginLeft = currentLeft, beginTop = currentTop;
                        int dir = GetNextBound(scaledOriginal, color, lastDir,
                                               ref currentLeft, ref currentTop);

                        if (dir != lastDir)
                        {
                            lastDir = dir;

                            // Joins the previous corner to the point where the old direction
                            // ended.
                            gp.AddLine(left, top, beginLeft, beginTop);

                            left = beginLeft;
                            top = beginTop;
                        }
                    } while (currentLeft != endLeft || currentTop != endTop);
                } 

                // Closes the outline back to its first point.
                gp.CloseAllFigures(); 

                return new Region(gp);
        }

        /// <summary>
        /// Directions run clockwise from 0 = up to 7 = up-left. The search starts at lastDir + 6,
        /// taken modulo 8, which is a quarter turn back from the last move: lastDir 3 starts at 1.
        /// It then turns clockwise until a neighbour differs from the outside colour, moves onto
        /// that pixel and returns the direction used.
        /// </summary>
        private int GetNextBound(Bitmap image, Color color, int lastDir, ref int left, ref int top)
        {
            // The direction we'll try first
            int dir = lastDir + 6;

            // Wrap the direction around to stay within the eight directions
            if (dir > 7)
                dir -= 8;

            // Whether a position off the color has been found
            bool found = false;
            while (!found)
            {
                // Find our new position
                int testLeft = left;
                int testTop = top;
                NextPosition(dir, 1, ref testLeft, ref testTop);

                // A neighbour outside the bitmap makes GetPixel throw, and OnLoad's catch absorbs
                // it.
                if (image.GetPixel(testLeft, testTop) == color)
                {
                    dir++;
                    if (dir > 7)
                        dir -= 8;
                }
                else
                {
                    found = true;
                    break;
                }
            }

            NextPosition(dir, 1, ref left, ref top);

            return dir;
        }

        /// <summary>
        /// Bitmap y grows downward, so the upward directions lower top. A value outside 0 to 7
        /// leaves both coordinates unchanged.
        /// </summary>
        private void NextPosition(int dir, int amount, ref int left, ref int top)
        {
            // Finds the pixel following the pixel at (left, top) in the direction 'dir'
            // Stores values in left and top.
            if (dir == 0)
                top = top - amount;
            else if (dir == 1)
            {
                top = top - amount;
                left = left + amount;
            }
            else if (dir == 2)
                left = left + amount;
            else if (dir == 3)
            {
                top = top + amount;
                left = left + amount;
            }
            else if (dir == 4)
                top = top + amount;
            else if (dir == 5)
            {
                top = top + amount;
                left = left - amount;
            }
            else if (dir == 6)
                left = left - amount;
            else if (dir == 7)
            {
                top = top - amount;
                left = left - amount;
            }
            
        }    


        /// <summary>
        /// The Dialog Box that integrates the File save dialog.
        /// </summary>
        void OnButtonDialogClick( object sender, System.EventArgs e )
        {
            this.fileDialog.Filter = "Template Files (*.dgtx,*.dgtz)|*.dgtx;*.dgtz";
            this.fileDialog.FileName = this.templateFileNameTB.Text;
            this.fileDialog.InitialDirectory = this.templateFolderTB.Text;
            this.fileDialog.RestoreDirectory = true;

            if( this.fileDialog.ShowDialog(this) == DialogResult.OK )
            {
                // Splits at the last backslash: "C:\T\doc2.dgtx" gives name "doc2.dgtx" and folder
                // "C:\T". A path with no backslash, or one only at index 0, leaves both boxes
                // unchanged.
                int index = fileDialog.FileName.LastIndexOf('\\');
                if( index > 0 )
                {
                    this.templateFileNameTB.Text = fileDialog.FileName.Substring(index + 1);
                    this.templateFolderTB.Text = fileDialog.FileName.Substring(0, index);
                }
            }
        }

        /// <summary>
        /// Stores the control and host. The static folder flag becomes true only when the control's
        /// type has a BackgroundImage property. A null control keeps the flag's previous value.
        /// </summary>
        public void SetGaugeControl(object gaugeControl, IDesignerHost designerHost)
        {
            this.designerHost = designerHost;
            this.gaugeControl = gaugeControl;

            #region BackgroundImage
            if (this.gaugeControl != null)
            {
                usePhoenixTemplatesFolder = false;
                PropertyInfo backgroundImageProperty = gaugeControl.GetType().GetProperty("BackgroundImage");
                if (backgroundImageProperty != null)
                    usePhoenixTemplatesFolder = true;
            }
            #endregion
        }

        /// <summary>
        /// This value is written into the gauge's SaveATemplateVersion property on every save.
        /// </summary>
        internal static string TemplateVersion
        {
            get { return ""; }
        }

        /// <summary>
        /// Static, so the value set by one dialog carries over to later instances.
        /// </summary>
        static bool usePhoenixTemplatesFolder = true;

        /// <summary>
        /// On clicking the ok button of the Save Template Dialog, collect the path and save the supplied file.
        /// </summary>
        void OnButtonOK(object sender, System.EventArgs e)
        {
            // ButtonOK's DialogResult is OK, so the form closes after this handler unless the
            // catch below resets it.
            if (this.gaugeControl != null)
            {
                string path = templateFolderTB.Text;
                // Joins the folder and name with exactly one backslash: folder "C:\T\" plus name
                // "gauge" gives "C:\T\gauge", which the check below turns into "C:\T\gauge.dgtx".
                string templateFilePath = path.TrimEnd('\\') + "\\" + templateFileNameTB.Text;
                templateFilePath = templateFilePath.Trim();
                // Case-insensitive: "gauge.DGTZ" and "gauge.dgtx" are kept, and "gauge" becomes
                // "gauge.dgtx". The extension does not depend on the format buttons.
                if( !templateFilePath.ToUpper().EndsWith(".DGTZ") && !templateFilePath.ToUpper().EndsWith(".DGTX") )
                    templateFilePath = templateFilePath + ".dgtx";

                FileStream fs = null;

                // Check if this is a valid file
                try
                {
                    // FileMode.Create truncates an existing file. If opening fails, the message is
                    // shown and fs stays null, so nothing is written and the DialogResult is not
                    // changed.
                    fs = new FileStream( templateFilePath, FileMode.Create );
                }
                catch (Exception es)
                {
                    MessageBox.Show(this, "Invalid File " + templateFilePath + ".\r\n" + es.Message, "Gauge Designer");
                }
                    // If file is valid proceed to save the file.
                if (fs != null)
                {
                    try
                    {
                        // Extract the Gauge property from the gauge control.
                        PropertyInfo gaugeProperty = gaugeControl.GetType().GetProperty("Gauge");
                        if (gaugeProperty != null && fs != null)
                        {
                            object gauge = gaugeProperty.GetValue(gaugeControl, null);

                            if (gauge != null)
                            {
                                // Set the 'isBinary' property in the template
                                PropertyInfo isBinaryProperty = gauge.GetType().GetProperty("StorageFormat");
                                // The radio choice maps to the enum member names "Binary" or
                                // "Xml", parsed against the property's own type; a missing
                                // property or member throws into the catch.
                                string storageFormatPropertyValue = binary.Checked == true ? "Binary" : "Xml";
                                object storageFormatEnumValue = Enum.Parse(isBinaryProperty.PropertyType, storageFormatPropertyValue);
                                isBinaryProperty.SetValue(gauge, storageFormatEnumValue, null);

                                // Set the 'IsTemplate' property in the template
                                PropertyInfo isTemplateProperty = gauge.GetType().GetProperty("IsTemplate");
                                // IsTemplate gets true for a binary save and false for an XML
                                // save.
                                isTemplateProperty.SetValue(gauge, binary.Checked, null);

                                // Reset the cached image state when not saving in binary format
                                PropertyInfo cacheDefaultState = gauge.GetType().GetProperty("Dundas.Gauges.WinControl.CachedGaugeImage+gaugeImage");
                                // The cached image is cleared only for XML saves, on a gauge that has it.
                                if (!binary.Checked)
                                {
                                    cacheDefaultState?.SetValue(gauge, "", null);
                                }

                                // Set the 'TemplateVersion' property in the template
                                PropertyInfo versionProperty = gauge.GetType().GetProperty("SaveATemplateVersion");
                                // Writes the empty TemplateVersion string.
                                versionProperty.SetValue(gauge, TemplateVersion, null);

                                // Save the gauge into the file stream.
                                gauge.GetType().GetMethod("Save", new Type[] { typeof(Stream) }).Invoke(gauge, new object[] { fs });
                            }
                        }
                    }
                    catch (Exception es)
                    {
                        // The dialog stays open, so the template can be saved again.
                        MessageBox.Show(this, "Template " + templateFilePath + " was not saved.\r\n" + (es.InnerException ?? es).Message, "Gauge Designer");
                        this.DialogResult = DialogResult.None;
                    }
                    finally
                    {
                        // Runs after a failed save too, so a truncated or partly written file can
                        // remain on disk.
                        if (fs != null)
                            fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Point.Empty means no drag is in progress.
        /// </summary>
        private Point mousePos = Point.Empty;

        private void TemplateSaveForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Clears the stored point, ending the drag.
            mousePos = Point.Empty;
        }

        private void TemplateSaveForm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) 
        {

            // Moves the window by the pointer's offset from the stored point. With the point
            // stored at (10,10), the pointer now at (15,12) and the form at (100,100), the form
            // moves to (105,102).
            if (!mousePos.IsEmpty)
            {
                Point mouseAt = new Point(this.Location.X, this.Location.Y);
                mouseAt.X -= mousePos.X - e.X;
                mouseAt.Y -= mousePos.Y - e.Y;
                this.Location = mouseAt;
            }
 
        }
    }
}
