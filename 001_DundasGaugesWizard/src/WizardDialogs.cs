using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms.Design;
using System.IO;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Dialog for selecting, adding and removing named images with thumbnail previews.
	/// </summary>
	class ImageUIDialog : System.Windows.Forms.Form
	{
        private System.Windows.Forms.ListView m_ImageListView;
        private System.Windows.Forms.ImageList m_ImageList;
        private System.Windows.Forms.Button m_Remove;
        private System.Windows.Forms.Button m_Add;
        private System.Windows.Forms.Button m_Ok;
        private System.Windows.Forms.Button m_Cancel;

        /// <summary>
        /// Component designer container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Root gauge whose named images are edited.
        /// </summary>
        GaugeCore m_Root;
        string m_Value;

        /// <summary>
        /// Default constructor
        /// </summary>
		public ImageUIDialog()
		{
			// Required for Windows Form Designer support.
			InitializeComponent();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
 
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ImageListView = new System.Windows.Forms.ListView();
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_Remove = new System.Windows.Forms.Button();
            this.m_Add = new System.Windows.Forms.Button();
            this.m_Ok = new System.Windows.Forms.Button();
            this.m_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_ImageListView
            // 
            this.m_ImageListView.LargeImageList = this.m_ImageList;
            this.m_ImageListView.Location = new System.Drawing.Point(8, 6);
            this.m_ImageListView.Name = "m_ImageListView";
            this.m_ImageListView.Size = new System.Drawing.Size(294, 280);
            this.m_ImageListView.TabIndex = 0;
            this.m_ImageListView.DoubleClick += new System.EventHandler(this.OnDoubleClick);
            this.m_ImageListView.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // m_ImageList
            // 
            this.m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_ImageList.ImageSize = new System.Drawing.Size(100, 100);
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_Remove
            // 
            this.m_Remove.Enabled = false;
            this.m_Remove.Location = new System.Drawing.Point(8, 296);
            this.m_Remove.Name = "m_Remove";
            this.m_Remove.Size = new System.Drawing.Size(70, 24);
            this.m_Remove.TabIndex = 1;
            this.m_Remove.Text = "Remove";
            this.m_Remove.Click += new System.EventHandler(this.OnRemoveClick);
            // 
            // m_Add
            // 
            this.m_Add.Location = new System.Drawing.Point(82, 296);
            this.m_Add.Name = "m_Add";
            this.m_Add.Size = new System.Drawing.Size(70, 24);
            this.m_Add.TabIndex = 2;
            this.m_Add.Text = "Add...";
            this.m_Add.Click += new System.EventHandler(this.OnAddClick);
            // 
            // m_Ok
            // 
            this.m_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_Ok.Enabled = false;
            this.m_Ok.Location = new System.Drawing.Point(156, 296);
            this.m_Ok.Name = "m_Ok";
            this.m_Ok.Size = new System.Drawing.Size(70, 24);
            this.m_Ok.TabIndex = 3;
            this.m_Ok.Text = "OK";
            this.m_Ok.Click += new System.EventHandler(this.OnOkClick);
            // 
            // m_Cancel
            // 
            this.m_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_Cancel.Location = new System.Drawing.Point(230, 296);
            this.m_Cancel.Name = "m_Cancel";
            this.m_Cancel.Size = new System.Drawing.Size(70, 24);
            this.m_Cancel.TabIndex = 4;
            this.m_Cancel.Text = "Cancel";
            // 
            // ImageUIDialog
            // 
            this.AcceptButton = this.m_Ok;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.m_Cancel;
            this.ClientSize = new System.Drawing.Size(310, 327);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                           this.m_Cancel,
                                                                           this.m_Ok,
                                                                           this.m_Add,
                                                                           this.m_Remove,
                                                                           this.m_ImageListView});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageUIDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Images";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Called when OK button was pressed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void OnOkClick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Called when Add button was pressed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void OnAddClick(object sender, System.EventArgs e)
        {
            using( OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "All Images|*.bmp;*.gif;*.ico;*.cur;*.jpg;*.png;*.tif;*.dib;*.jpeg;*.tiff;*.wmf;*.rle;*.emf|Windows Bitmap (*.bmp;*.dib;*.rle)|*.bmp;*.dib;*.rle|Tagged Image File Format (*.tif;*.tiff)|*.tif;*.tiff|Graphics Interchange Format (*.gif)|*.gif|Portable Network Graphics (*.png)|*.png|Windows Metafile (*.wmf;*.emf)|*.wmf;*.emf|Icon (*.ico;*.cur)|*.ico;*.cur|JPEG File Interchange Format (*.jpg;*.jpeg)|*.jpg;*.jpeg";
                dlg.RestoreDirectory = true;
                if(dlg.ShowDialog() == DialogResult.OK)
            	{
                    Image loaded;
                    try
                    {
                        loaded = Image.FromFile( dlg.FileName );
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    NamedImage image = new NamedImage();
                    // The image is added to the collection before its name is chosen, so the
                    // duplicate check below runs against the collection that already holds it.
                    m_Root.NamedImages.Add(image);

                    string name = Path.GetFileName(dlg.FileName);
                    // The file name is used only when no image already has it. Otherwise the image
                    // keeps whatever name it had after being added.
                    if(m_Root.NamedImages.GetIndex(name) == -1)
                        image.Name = name;

                    image.Image = loaded;

                    m_ImageList.Images.Add(LoadThumbnail( image.Image ));
            
                    // The thumbnail was just appended, so the last index in the image list is this
                    // item's image.
                    ListViewItem item = new ListViewItem( image.Name, m_ImageList.Images.Count - 1);

                    m_ImageListView.Select();
                    m_ImageListView.Items.Add(item);
            
                    // Clearing and then selecting the new item raises SelectedIndexChanged, which
                    // enables OK and Remove.
                    m_ImageListView.SelectedItems.Clear();
                    item.Focused = true;
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Called when Remove button was pressed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void OnRemoveClick(object sender, System.EventArgs e)
        {
            // An empty name (nothing selected) gives -1, so nothing is removed.
            int index = m_Root.NamedImages.GetIndex( SelectedImageName );
            if(index != -1)
            {
                m_Root.NamedImages.RemoveAt( index );
                // The list and image list are rebuilt from the collection because removing an
                // entry shifts every later thumbnail index.
                RefreshLabels();
            }
        }

        /// <summary>
        /// Called when the selected list item changes.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void OnSelectedIndexChanged( object sender, System.EventArgs e )
        {
            // OK and Remove are enabled only while something is selected, so OK never returns an
            // empty name.
            m_Ok.Enabled = (m_ImageListView.SelectedItems.Count != 0);
            m_Remove.Enabled = m_Ok.Enabled;
        }

        private void OnDoubleClick( object sender, System.EventArgs e)
        {
            // PerformClick has no effect on a disabled button, so OK is enabled first. Its
            // DialogResult of OK then closes the dialog.
            m_Ok.Enabled = (m_ImageListView.SelectedItems.Count != 0);
            if(m_Ok.Enabled)
                m_Ok.PerformClick();
        }
        /// <summary>
        /// Displays the dialog and sets the images to display.
        /// </summary>
        /// <param name="root">Root gauge.</param>
        /// <param name="val">Name of the image to select.</param>
        /// <returns>Dialog's returned value.</returns>
        internal DialogResult ShowDialog( GaugeCore root, string val )
        {
            // The root and the current value must be set before RefreshLabels, which reads both.
            m_Root = root;
            m_Value = val;
            RefreshLabels();

            return base.ShowDialog();
        }

        /// <summary>
        /// Returns the selected image key.
        /// </summary>
        internal string SelectedImageName
        {
            get
            {
                // Only the first selected item is used when several are selected.
                if(m_ImageListView.SelectedItems.Count > 0)
                    return m_ImageListView.SelectedItems[0].Text;

                return string.Empty;
            }
        }

        /// <summary>
        /// Callback for thumbnail image retrieval.
        /// </summary>
        /// <returns>Always returns false.</returns>
        public bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// Loads and prepares a 100x100 pixel thumbnail for the specified image.
        /// </summary>
        /// <param name="image">Image to load.</param>
        /// <returns>Thumbnail image.</returns>
        private Image LoadThumbnail( Image image )
        {
            // Width-to-height ratio, used to keep the aspect when scaling into the 100x100 cell.
            // For example, a 200x100 image gives 2.0 and a 100x300 image gives about 0.33.
            float ratio = (float)image.Size.Width / (float)image.Size.Height;

            Bitmap bitmap = new Bitmap( 100, 100 );
            using( Graphics g = System.Drawing.Graphics.FromImage( bitmap ) )
            {
                g.FillRectangle( Brushes.White, 0, 0, 100, 100 );
                Rectangle r = new Rectangle( 0, 0, 100, 100 );

                // Only an image smaller than 100 on both sides is drawn unscaled. A 50x150 image
                // falls through and is scaled to fit.
                if( image.Size.Width < 100 )
                {
                    if( image.Size.Height < 100 )
                    {
                        // set to actual size, no need to stretch
                        r = new Rectangle( 0, 0, image.Size.Width, image.Size.Height );
                        // Centres the unscaled image in the cell. For example, a 40x20 image lands
                        // at X=30, Y=40.
                        r.X = 50 - r.Width / 2;
                        r.Y = 50 - r.Height / 2;
                        g.DrawImage( image, r, 0, 0, image.Size.Width, image.Size.Height, System.Drawing.GraphicsUnit.Pixel );

                        return bitmap;
                    }
                }

                // The wider side is fitted to 100. A square image takes the else branch and fills
                // the whole cell.
                if( image.Size.Width > image.Size.Height )
                {
                    // set rect width to 100 and stretch it horizontally
                    r.Height = (int)(100 / ratio);
                    // For example, 200x100 gives ratio 2, height 50 and Y=25, so the image sits
                    // centred vertically on the white background.
                    r.Y = 50 - r.Height / 2;

                    g.DrawImage( image, r, 0, 0, image.Size.Width, image.Size.Height, System.Drawing.GraphicsUnit.Pixel );
                }
                else
                {
                    // set rect height to 100 and stretch it vertically
                    r.Width = (int)(100 * ratio);
                    // For example, 100x300 gives width 33 and X=34.
                    r.X = 50 - r.Width / 2;

                    g.DrawImage( image, r, 0, 0, image.Size.Width, image.Size.Height, System.Drawing.GraphicsUnit.Pixel );
                }
            }

            return bitmap;
        }

        /// <summary>
        /// Sets the listview items to all the images and sets visible image to active image.
        /// </summary>
        private void RefreshLabels()
        {
            m_ImageList.Images.Clear();
            m_ImageListView.Items.Clear();

            foreach( NamedImage image in m_Root.NamedImages )
            {
                // Entries without an image get no list item, so they can't be selected or removed
                // here. Skipping them also keeps each item's image index in step with the image
                // list.
                if(image.Image != null)
                {
                    m_ImageList.Images.Add( LoadThumbnail( image.Image ) );
                    m_ImageListView.Items.Add( image.Name, m_ImageList.Images.Count - 1 );
                }
            }

            // The current value is preselected only if it still names an image in the collection.
            // The first list item with that text wins.
            int index = m_Root.NamedImages.GetIndex( m_Value );
            if(index != -1)
            {
                foreach( ListViewItem item in m_ImageListView.Items )
                {
                    if( item.Text == m_Value )
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
        }
	}

	/// <summary>
	/// The value editor class for selecting an image.
	/// </summary>
	public class ImageUIEditor : System.Drawing.Design.UITypeEditor
	{
        /// <summary>
        /// Default constructor.
        /// </summary>
		public ImageUIEditor()
		{
		}
        /// <summary>
        /// Gets the edit style.
        /// </summary>
        /// <param name="context">Type descriptor.</param>
        /// <returns>Modal edit style.</returns>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Edits the specified value.
        /// </summary>
        /// <param name="context">Type descriptor.</param>
        /// <param name="provider">Service that provides information about the object beeing edited.</param>
        /// <param name="value">Value to edit.</param>
        /// <returns>New value.</returns>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            // Non-string values and a missing context are returned unchanged.
            if( !(value is string) )
                return value;

            if(context == null || context.Instance == null || context.PropertyDescriptor == null)
                return value;

            // attempt to acquire edit service
            IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if(edSvc != null)
            {
                GaugeCore root = null;
                // The root gauge is taken from the element's common data. Any other instance is
                // treated as a gauge container and resolved through GetGaugeReference.
                if(context.Instance is NamedElement)
                    root = ((NamedElement)context.Instance).Common.Theme;
                else if(context.Instance is GaugeObject)
                    root = ((GaugeObject)context.Instance).Common.Theme;
                else // gauge container
                    root = ((GaugeContainer)ImageUIEditor.GetGaugeReference(context.Instance)).gaugeCore;

                if(root != null)
                {
                    using(ImageUIDialog dlg = new ImageUIDialog())
                    {
                        // Cancel returns the original value, while OK returns the selected name.
                        if(dlg.ShowDialog( root, value.ToString() ) == DialogResult.OK)
                            return dlg.SelectedImageName;
                        else
                            return value;
                    }
                }
            }

            return value;
        }

        public static object GetGaugeReference(object instance)
        {
            if(instance is GaugeContainer)
            {
                return instance;
            }

            // Looks for a non-public instance field named exactly "container" on the instance's
            // type. The value is returned as found and may be null.
            Type attachedType  = instance.GetType();
            FieldInfo[] fields = attachedType.GetFields( BindingFlags.Instance | BindingFlags.NonPublic );
            for (int i = 0; i < fields.Length; i++)
            {
                if( String.Equals(fields[i].Name, "container", StringComparison.Ordinal) )
                {
                    return fields[i].GetValue( instance );
                }
            }
            // Thrown when the instance is neither a container nor holds the field, so EditValue
            // fails rather than editing the wrong gauge.
            throw new InvalidOperationException("Internal error. Can not find internal container.");
        }
        
        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            // The property grid shows no preview box for this editor.
            return false;
        }
        


	}

	/// <summary>
	/// File name editor that paints a preview of the selected image.
	/// </summary>
	class ImageValueEditor : FileNameEditor
	{
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			// Makes the property grid reserve a preview box beside the file name.
			return true;
		}

		public override void PaintValue(PaintValueEventArgs e)
		{
			// Painting errors are swallowed so a bad value can't break the property grid's
			// drawing.
			try
			{ 
				if( e.Value is string )
				{
					ImageLoader imgLoader = null;

					if (imgLoader != null)
					{
						Image img = imgLoader.LoadImage((string)e.Value);
					
						e.Graphics.DrawImage(img, e.Bounds);
					}
				}
			}
			catch (Exception)
			{
			}
		}
	} // class ImageValueEditor

    /// <summary>
    /// LabelFormatEditor is editor for labelFormat properties
    /// </summary>
	public class LabelFormatEditor : System.Drawing.Design.UITypeEditor
	{

        IWindowsFormsEditorService _editorService = null;
        #region Methods

        /// <summary>
        /// Method for changing editing style
        /// </summary>
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Without an instance, the base style is used and no dialog is offered.
            if (context != null && context.Instance != null)
            {
                return System.Drawing.Design.UITypeEditorEditStyle.Modal;
            }
            return base.GetEditStyle(context);
        }

        /// <summary>
        /// edits the value of LabelFormat property
        /// </summary>
        /// <param name="context">reference to the editing context lets you obtain additional information about where this call is coming from and where it is going</param>
        /// <param name="provider">Determines which object is performing the editing </param>
        /// <param name="value">current value of property</param>
        /// <returns>new string value</returns>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            if ((context != null) && (context.Instance != null) && (provider != null))
            {
 

                _editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (_editorService != null)
                {                    
                    LabelFormatEditorForm editorForm = new LabelFormatEditorForm();


                    // A non-null value that isn't a string throws here.
                    editorForm.TextFormatResult = (string)value;
                                    

                    _editorService.ShowDialog(editorForm);  

                    // The dialog's result isn't checked. Whatever the form's TextFormatResult holds
                    // after it closes is returned.
                    value = editorForm.TextFormatResult;                   
                    
                }
            }
            return value;
        }
        
        #endregion

	} // LabelFormatEditor class

} // Dundas.Gauges.Wizard namespace
