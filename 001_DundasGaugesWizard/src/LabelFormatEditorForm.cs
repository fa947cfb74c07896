/*
 * A modal dialog that builds a numeric format pattern and shows a sample value formatted with it.
 * The first tab joins a type prefix picked from a list with an optional precision of up to two
 * digits. The second tab takes a free-form custom pattern. Every edit rebuilds the shared field
 * fullFormat and reformats a sample through string.Format. OK copies fullFormat into
 * TextFormatResult for the caller. On load the list selection is set, and that sets tempFormat
 * before the first sample is built.
 */
using Dundas.Gauges.WinControl;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dundas.Gauges.Wizard
{
	#region LabelFormatEditorForm
	public class LabelFormatEditorForm : System.Windows.Forms.Form
	{

		#region Variables and Properties

		/// <summary>
		/// Read by the caller once the dialog has closed; it stays empty unless OK was clicked.
		/// </summary>
		internal string TextFormatResult = "";
		private TabControl tabControl;
		private ComboBox formatRDropDown;
		private TabPage generalTabPage;
		private TabPage formatVTabPage;
		private TextBox textFormatEditVTextBox;
		private TextBox textFormatExampleVTextBox;
		private Label textFormatVLabel;
		private Label formatLabel;
		private TextBox textFormatExampleRTextBox;
		private Button okButton;
		private Button cancelButton;
		private Label generalFormatDescriptionLabel;
		private Label numericFormatLabel;
		private Label errorLabel;
		private Label sampleVLabel;
		private Label sampleRLabel;
		private TextBox textFormatEditRTextBox;
		
		/// <summary>
		/// The pattern from whichever tab was edited last; okButton_Click returns it.
		/// </summary>
		private string fullFormat = "";
		/// <summary>
		/// The prefix chosen in the list; UpdateExampleR appends the precision digits to it.
		/// </summary>
		private string tempFormat = "";

		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor and Dispose
		public LabelFormatEditorForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		#region InitializeComponent

		private void InitializeComponent()
		{
            tabControl = new TabControl();
            generalTabPage = new TabPage();
            textFormatEditRTextBox = new TextBox();
            textFormatExampleRTextBox = new TextBox();
            sampleRLabel = new Label();
            generalFormatDescriptionLabel = new Label();
            formatLabel = new Label();
            formatRDropDown = new ComboBox();
            numericFormatLabel = new Label();
            formatVTabPage = new TabPage();
            textFormatEditVTextBox = new TextBox();
            errorLabel = new Label();
            textFormatExampleVTextBox = new TextBox();
            sampleVLabel = new Label();
            textFormatVLabel = new Label();
            okButton = new Button();
            cancelButton = new Button();
            tabControl.SuspendLayout();
            generalTabPage.SuspendLayout();
            formatVTabPage.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl
            // 
            tabControl.Controls.AddRange(new Control[] {
                                                             generalTabPage,
                                                             formatVTabPage});
            tabControl.Location = new Point(8, 8);
            tabControl.Name = StringLookup.DecodeString("ᓝᓊᓋᒬᓘᓗᓝᓛᓘᓕ");
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(488, 216);
            tabControl.TabIndex = 0;
            tabControl.SelectedIndexChanged += new EventHandler(tabControl_SelectedIndexChanged);
            // 
            // generalTabPage
            // 
            generalTabPage.Controls.AddRange(new Control[] {
                                                             			           textFormatEditRTextBox,
                                                             			           textFormatExampleRTextBox,
                                                             			           sampleRLabel,
                                                             			           generalFormatDescriptionLabel,
                                                             			           formatLabel,
                                                             			           formatRDropDown,
                                                             			           numericFormatLabel});
            generalTabPage.Location = new Point(4, 22);
            generalTabPage.Name = StringLookup.DecodeString("ᓝᓊᓋᒹᓊᓐᓎᒷᓞᓖᓎᓛᓒᓌ");
            generalTabPage.Size = new Size(480, 190);
            generalTabPage.TabIndex = 0;
            generalTabPage.Text = StringLookup.DecodeString("ᒷᓞᓖᓎᓛᓒᓌ");
            // 
            // textFormatEditRTextBox
            // 
            textFormatEditRTextBox.Location = new Point(112, 40);
            textFormatEditRTextBox.MaxLength = 2;
            textFormatEditRTextBox.Name = StringLookup.DecodeString("ᓝᓎᓡᓝᒫᓘᓡᒹᓛᓎᓌᓒᓜᓒᓘᓗ");
            textFormatEditRTextBox.Size = new Size(200, 20);
            textFormatEditRTextBox.TabIndex = 13;
            textFormatEditRTextBox.Text = StringLookup.DecodeString("");
            textFormatEditRTextBox.TextChanged += new EventHandler(textFormatEditRTextBox_TextChanged);
            // 
            // textFormatExampleRTextBox
            // 
            textFormatExampleRTextBox.Location = new Point(112, 64);
            textFormatExampleRTextBox.Name = StringLookup.DecodeString("ᓝᓎᓡᓝᒫᓘᓡᒷᓞᓖᓎᓛᓒᓌᒼᓊᓖᓙᓕᓎ");
            textFormatExampleRTextBox.ReadOnly = true;
            textFormatExampleRTextBox.Size = new Size(200, 20);
            textFormatExampleRTextBox.TabIndex = 12;
            textFormatExampleRTextBox.Text = StringLookup.DecodeString("");
            // 
            // sampleRLabel
            // 
            sampleRLabel.Location = new Point(8, 64);
            sampleRLabel.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒜ");
            sampleRLabel.Size = new Size(104, 23);
            sampleRLabel.TabIndex = 6;
            sampleRLabel.Text = StringLookup.DecodeString("ᒼᓊᓖᓙᓕᓎᒣ");
            sampleRLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // generalFormatDescriptionLabel
            // 
            generalFormatDescriptionLabel.Location = new Point(8, 96);
            generalFormatDescriptionLabel.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒷᓞᓖᓎᓛᓒᓌᒯᓘᓛᓖᓊᓝᒭᓎᓜᓌᓛᓒᓙᓝᓒᓘᓗ");
            generalFormatDescriptionLabel.Size = new Size(464, 88);
            generalFormatDescriptionLabel.TabIndex = 5;
            // 
            // formatLabel
            // 
            formatLabel.Location = new Point(8, 40);
            formatLabel.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒛ");
            formatLabel.Size = new Size(104, 23);
            formatLabel.TabIndex = 2;
            formatLabel.Text = StringLookup.DecodeString("ᒹᓛᓎᓌᓒᓜᓒᓘᓗᒉᓜᓙᓎᓌᓒᓏᓒᓎᓛᒣ");
            formatLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // formatRDropDown
            // 
            formatRDropDown.DropDownStyle = ComboBoxStyle.DropDownList;
            formatRDropDown.Items.AddRange(new object[] {
                                                          StringLookup.DecodeString("ᒯᓒᓡᓎᓍᒖᓙᓘᓒᓗᓝ"),
                                                          StringLookup.DecodeString("ᒬᓞᓛᓛᓎᓗᓌᓢ"),
                                                          StringLookup.DecodeString("ᒼᓌᓒᓎᓗᓝᓒᓏᓒᓌ"),
                                                          StringLookup.DecodeString("ᒰᓎᓗᓎᓛᓊᓕ"),
                                                          StringLookup.DecodeString("ᒷᓞᓖᓋᓎᓛ"),
                                                          StringLookup.DecodeString("ᒹᓎᓛᓌᓎᓗᓝ")});
            formatRDropDown.Location = new Point(112, 16);
            formatRDropDown.Name = StringLookup.DecodeString("ᓌᓘᓖᓋᓘᒫᓘᓡᒯᓘᓛᓖᓊᓝᒽᓢᓙᓎ");
            formatRDropDown.Size = new Size(200, 21);
            formatRDropDown.TabIndex = 10;
            formatRDropDown.SelectedIndexChanged += new EventHandler(rFormatDropDown_SelectedIndexChanged);
            // 
            // numericFormatLabel
            // 
            numericFormatLabel.Location = new Point(8, 16);
            numericFormatLabel.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒚ");
            numericFormatLabel.Size = new Size(104, 23);
            numericFormatLabel.TabIndex = 0;
            numericFormatLabel.Text = StringLookup.DecodeString("ᒯᓘᓛᓖᓊᓝᒉᓝᓢᓙᓎᒣ");
            numericFormatLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // formatVTabPage
            // 
            formatVTabPage.Controls.AddRange(new Control[] {
                                                             textFormatEditVTextBox,
                                                             errorLabel,
                                                             textFormatExampleVTextBox,
                                                             sampleVLabel,
                                                             textFormatVLabel});
            formatVTabPage.Location = new Point(4, 22);
            formatVTabPage.Name = StringLookup.DecodeString("ᓝᓊᓋᒹᓊᓐᓎᒬᓞᓜᓝᓘᓖ");
            formatVTabPage.Size = new Size(480, 190);
            formatVTabPage.TabIndex = 2;
            formatVTabPage.Text = StringLookup.DecodeString("ᒬᓞᓜᓝᓘᓖ");
            // 
            // errorLabel
            // 
            errorLabel.Location = new Point(8, 12);
            errorLabel.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒟ");
            errorLabel.Size = new Size(104, 23);
            errorLabel.TabIndex = 8;
            errorLabel.Text = StringLookup.DecodeString("ᒯᓘᓛᓖᓊᓝᒉᓜᓝᓛᓒᓗᓐᒣ");
            errorLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textFormatEditVTextBox
            // 
            textFormatEditVTextBox.Location = new Point(112, 12);
            textFormatEditVTextBox.Name = StringLookup.DecodeString("ᓝᓎᓡᓝᒫᓘᓡᒯᓘᓛᓖᓊᓝᒼᓝᓛᓒᓗᓐ");
            textFormatEditVTextBox.Size = new Size(200, 20);
            textFormatEditVTextBox.TabIndex = 31;
            textFormatEditVTextBox.Text = StringLookup.DecodeString("");
            textFormatEditVTextBox.TextChanged += new EventHandler(textFormatEditVTextBox_TextChanged);
            // 
            // textFormatExampleVTextBox
            // 
            textFormatExampleVTextBox.Location = new Point(112, 36);
            textFormatExampleVTextBox.Name = StringLookup.DecodeString("ᓝᓎᓡᓝᒫᓘᓡᒬᓞᓜᓝᓘᓖᒼᓊᓖᓙᓕᓎ");
            textFormatExampleVTextBox.ReadOnly = true;
            textFormatExampleVTextBox.Size = new Size(200, 20);
            textFormatExampleVTextBox.TabIndex = 32;
            textFormatExampleVTextBox.Text = StringLookup.DecodeString("");
            // 
            // sampleVLabel
            // 
            sampleVLabel.Location = new Point(8, 36);
            sampleVLabel.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒝ");
            sampleVLabel.Size = new Size(104, 23);
            sampleVLabel.TabIndex = 11;
            sampleVLabel.Text = StringLookup.DecodeString("ᒼᓊᓖᓙᓕᓎᒣ");
            sampleVLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textFormatVLabel
            // 
            textFormatVLabel.Location = new Point(8, 72);
            textFormatVLabel.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒬᓞᓜᓝᓘᓖᒭᓎᓜᓌᓛᓒᓙᓝᓒᓘᓗ");
            textFormatVLabel.Size = new Size(464, 112);
            textFormatVLabel.TabIndex = 10;
            textFormatVLabel.Text = StringLookup.DecodeString("ᒬᓑᓊᓛᓊᓌᓝᓎᓛᓜᒉᓝᓑᓊᓝᒉᓌᓊᓗᒉᓋᓎᒉᓞᓜᓎᓍᒉᓝᓘᒉᓌᓛᓎᓊᓝᓎᒉᓌᓞᓜᓝᓘᓖᒉᓗᓞᓖᓎᓛᓒᓌᒉᓏᓘᓛᓖᓊᓝᒉᓜᓝᓛᓒᓗᓐᓜᒣᒉᒉᒐᒙᒐᒉᒖᒉᓃᓎᓛᓘᒉᓙᓕᓊᓌᓎᓑᓘᓕᓍᓎᓛᒕᒉᒐᒌᒐᒉᒖᒉᒭᓒᓐᓒᓝᒉᓙᓕᓊᓌᓎᓑᓘᓕᓍᓎᓛᒕᒉᒐᒗᒐᒉᒖᒉᒭᓎᓌᓒᓖᓊᓕᒉᓙᓘᓒᓗᓝᒕᒉᒐᒕᒐᒉᒖᒉᒽᓑᓘᓞᓜᓊᓗᓍᒉᓜᓎᓙᓊᓛᓊᓝᓘᓛᒉᓊᓗᓍᒉᓗᓞᓖᓋᓎᓛᒉᓜᓌᓊᓕᓒᓗᓐᒕᒉᒐᒎᒐᒉᒖᒉᒹᓎᓛᓌᓎᓗᓝᓊᓐᓎᒉᓙᓕᓊᓌᓎᓑᓘᓕᓍᓎᓛᒕᒉᒐᒮᒙᒐᒉᒖᒉᒼᓌᓒᓎᓗᓝᓒᓏᓒᓌᒉᓗᓘᓝᓊᓝᓒᓘᓗᒕᒉᒐᓅᓅᒐᒉᒖᒉᒮᓜᓌᓊᓙᓎᒉᓌᓑᓊᓛᓊᓌᓝᓎᓛᒕᒉᒐᒤᒐᒉᒖᒉᒼᓎᓌᓝᓒᓘᓗᒉᓜᓎᓙᓊᓛᓊᓝᓘᓛᒗᓅᓛᓅᓗᓅᓛᓅᓗᒪᓕᓕᒉᓘᓝᓑᓎᓛᒉᓌᓑᓊᓛᓊᓌᓝᓎᓛᓜᒉᓊᓛᓎᒉᓌᓘᓙᓒᓎᓍᒉᓝᓘᒉᓝᓑᓎᒉᓘᓞᓝᓙᓞᓝᒉᓜᓝᓛᓒᓗᓐᒉᓊᓜᒉᓕᓒᓝᓎᓛᓊᓕᓜᒉᓒᓗᒉᓝᓑᓎᒉᓙᓘᓜᓒᓝᓒᓘᓗᒉᓝᓑᓎᓢᒉᓊᓙᓙᓎᓊᓛᒗ");
            // 
            // okButton
            // 
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(504, 40);
            okButton.Name = StringLookup.DecodeString("ᓋᓞᓝᓝᓘᓗᒸᓔ");
            okButton.TabIndex = 40;
            okButton.Text = StringLookup.DecodeString("ᒸᓔ");
            okButton.Click += new EventHandler(okButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(504, 80);
            cancelButton.Name = StringLookup.DecodeString("ᓋᓞᓝᓝᓘᓗᒬᓊᓗᓌᓎᓕ");
            cancelButton.TabIndex = 41;
            cancelButton.Text = StringLookup.DecodeString("ᒬᓊᓗᓌᓎᓕ");
            cancelButton.Click += new EventHandler(cancelButton_Click);
            // 
            // LabelFormatEditorForm
            // 
            AcceptButton = okButton;
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(592, 229);
            Controls.AddRange(new Control[] {
                                             cancelButton,
                                             okButton,
                                             tabControl});
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = StringLookup.DecodeString("ᒵᓊᓋᓎᓕᒯᓘᓛᓖᓊᓝᒮᓍᓒᓝᓘᓛᒯᓘᓛᓖ");
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringLookup.DecodeString("ᒯᓘᓛᓖᓊᓝᒉᒮᓍᓒᓝᓘᓛ");
            Load += new EventHandler(generalFormatEditForm_Load);
            tabControl.ResumeLayout(false);
            generalTabPage.ResumeLayout(false);
            formatVTabPage.ResumeLayout(false);
            ResumeLayout(false);
        }
		#endregion

		#region Private Event Handlers

		private void rFormatDropDown_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			// genericTypes, descriptionStrings and the list items are parallel, six entries each,
			// all indexed by SelectedIndex. Adding a list item without entries in both arrays
			// throws IndexOutOfRangeException.
			string[] genericTypes		= {StringLookup.DecodeString("ᒯ"),StringLookup.DecodeString("ᒬ"),StringLookup.DecodeString("ᒮ"),StringLookup.DecodeString("ᒰ"),StringLookup.DecodeString("ᒷ"),StringLookup.DecodeString("ᒹ")};
			string[] descriptionStrings = {
				StringLookup.DecodeString("ᒽᓑᓎᒉᓗᓞᓖᓋᓎᓛᒉᓒᓜᒉᓌᓘᓗᓟᓎᓛᓝᓎᓍᒉᓝᓘᒉᓝᓑᓎᒉᓖᓘᓜᓝᒉᓌᓘᓖᓙᓊᓌᓝᒉᓍᓎᓌᓒᓖᓊᓕᒉᓏᓘᓛᓖᒕᒉᓞᓜᓒᓗᓐᒉᓏᓒᓡᓎᓍᒉᓘᓛᒉᓜᓌᓒᓎᓗᓝᓒᓏᓒᓌᒉᓗᓘᓝᓊᓝᓒᓘᓗᒗᒉᒽᓑᓎᒉᓙᓛᓎᓌᓒᓜᓒᓘᓗᒉᓜᓙᓎᓌᓒᓏᓒᓎᓛᒉᓍᓎᓝᓎᓛᓖᓒᓗᓎᓜᒉᓝᓑᓎᒉᓗᓞᓖᓋᓎᓛᒉᓘᓏᒉᓜᓒᓐᓗᓒᓏᓒᓌᓊᓗᓝᒉᓍᓒᓐᓒᓝᓜᒉᓒᓗᒉᓝᓑᓎᒉᓛᓎᓜᓞᓕᓝᓒᓗᓐᒉᓜᓝᓛᓒᓗᓐᒗ"),
				StringLookup.DecodeString("ᒽᓑᓎᒉᓗᓞᓖᓋᓎᓛᒉᓒᓜᒉᓌᓘᓗᓟᓎᓛᓝᓎᓍᒉᓝᓘᒉᓊᒉᓜᓝᓛᓒᓗᓐᒉᓝᓑᓊᓝᒉᓛᓎᓙᓛᓎᓜᓎᓗᓝᓜᒉᓊᒉᓌᓞᓛᓛᓎᓗᓌᓢᒉᓊᓖᓘᓞᓗᓝᒗᒉᒽᓑᓎᒉᓌᓘᓗᓟᓎᓛᓜᓒᓘᓗᒉᓒᓜᒉᓌᓘᓗᓝᓛᓘᓕᓕᓎᓍᒉᓋᓢᒉᓝᓑᓎᒉᓜᓢᓜᓝᓎᓖᒉᓌᓞᓛᓛᓎᓗᓌᓢᒉᓏᓘᓛᓖᓊᓝᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒗᒉᒽᓑᓎᒉᓙᓛᓎᓌᓒᓜᓒᓘᓗᒉᓜᓙᓎᓌᓒᓏᓒᓎᓛᒉᓒᓗᓍᓒᓌᓊᓝᓎᓜᒉᓝᓑᓎᒉᓍᓎᓜᓒᓛᓎᓍᒉᓗᓞᓖᓋᓎᓛᒉᓘᓏᒉᓍᓎᓌᓒᓖᓊᓕᒉᓙᓕᓊᓌᓎᓜᒗ"),
				StringLookup.DecodeString("ᒽᓑᓎᒉᓗᓞᓖᓋᓎᓛᒉᓒᓜᒉᓌᓘᓗᓟᓎᓛᓝᓎᓍᒉᓝᓘᒉᓊᒉᓜᓝᓛᓒᓗᓐᒉᓘᓏᒉᓝᓑᓎᒉᓏᓘᓛᓖᒉᒋᒖᓍᒗᓍᓍᓍ㒏ᒮᒔᓍᓍᓍᒋᒉᓘᓛᒉᒋᒖᓍᒗᓍᓍᓍ㒏ᓎᒔᓍᓍᓍᒋᒕᒉᓠᓑᓎᓛᓎᒉᓎᓊᓌᓑᒉᒐᓍᒐᒉᓒᓗᓍᓒᓌᓊᓝᓎᓜᒉᓊᒉᓍᓒᓐᓒᓝᒉᒑᒙᒖᒢᒒᒗᒉᒽᓑᓎᒉᓜᓝᓛᓒᓗᓐᒉᓜᓝᓊᓛᓝᓜᒉᓠᓒᓝᓑᒉᓊᒉᓖᓒᓗᓞᓜᒉᓜᓒᓐᓗᒉᓒᓏᒉᓝᓑᓎᒉᓗᓞᓖᓋᓎᓛᒉᓒᓜᒉᓗᓎᓐᓊᓝᓒᓟᓎᒗᒉᒸᓗᓎᒉᓍᓒᓐᓒᓝᒉᓊᓕᓠᓊᓢᓜᒉᓙᓛᓎᓌᓎᓍᓎᓜᒉᓝᓑᓎᒉᓍᓎᓌᓒᓖᓊᓕᒉᓙᓘᓒᓗᓝᒗᒉᒽᓑᓎᒉᓙᓛᓎᓌᓒᓜᓒᓘᓗᒉᓜᓙᓎᓌᓒᓏᓒᓎᓛᒉᓒᓗᓍᓒᓌᓊᓝᓎᓜᒉᓝᓑᓎᒉᓍᓎᓜᓒᓛᓎᓍᒉᓗᓞᓖᓋᓎᓛᒉᓘᓏᒉᓍᓒᓐᓒᓝᓜᒉᓊᓏᓝᓎᓛᒉᓝᓑᓎᒉᓍᓎᓌᓒᓖᓊᓕᒉᓙᓘᓒᓗᓝᒗ"),
				StringLookup.DecodeString("ᒽᓑᓎᒉᓗᓞᓖᓋᓎᓛᒉᓒᓜᒉᓌᓘᓗᓟᓎᓛᓝᓎᓍᒉᓝᓘᒉᓊᒉᓜᓝᓛᓒᓗᓐᒉᓘᓏᒉᓝᓑᓎᒉᓏᓘᓛᓖᒉᒋᒖᓍᓍᓍᒗᓍᓍᓍ㒏ᒋᒉᓠᓑᓎᓛᓎᒉᓎᓊᓌᓑᒉᒐᓍᒐᒉᓒᓗᓍᓒᓌᓊᓝᓎᓜᒉᓊᒉᓍᓒᓐᓒᓝᒉᒑᒙᒖᒢᒒᒗᒉᒽᓑᓎᒉᓜᓝᓛᓒᓗᓐᒉᓜᓝᓊᓛᓝᓜᒉᓠᓒᓝᓑᒉᓊᒉᓖᓒᓗᓞᓜᒉᓜᓒᓐᓗᒉᓒᓏᒉᓝᓑᓎᒉᓗᓞᓖᓋᓎᓛᒉᓒᓜᒉᓗᓎᓐᓊᓝᓒᓟᓎᒗᒉᒽᓑᓎᒉᓙᓛᓎᓌᓒᓜᓒᓘᓗᒉᓜᓙᓎᓌᓒᓏᓒᓎᓛᒉᓒᓗᓍᓒᓌᓊᓝᓎᓜᒉᓝᓑᓎᒉᓍᓎᓜᓒᓛᓎᓍᒉᓗᓞᓖᓋᓎᓛᒉᓘᓏᒉᓍᓎᓌᓒᓖᓊᓕᒉᓙᓕᓊᓌᓎᓜᒗ"),
				StringLookup.DecodeString("ᒽᓑᓎᒉᓗᓞᓖᓋᓎᓛᒉᓒᓜᒉᓌᓘᓗᓟᓎᓛᓝᓎᓍᒉᓝᓘᒉᓊᒉᓜᓝᓛᓒᓗᓐᒉᓘᓏᒉᓝᓑᓎᒉᓏᓘᓛᓖᒉᒋᒖᓍᒕᓍᓍᓍᒕᓍᓍᓍᒗᓍᓍᓍ㒏ᒋᒕᒉᓠᓑᓎᓛᓎᒉᓎᓊᓌᓑᒉᒐᓍᒐᒉᓒᓗᓍᓒᓌᓊᓝᓎᓜᒉᓊᒉᓍᓒᓐᓒᓝᒉᒑᒙᒖᒢᒒᒗᒉᒽᓑᓎᒉᓜᓝᓛᓒᓗᓐᒉᓜᓝᓊᓛᓝᓜᒉᓠᓒᓝᓑᒉᓊᒉᓖᓒᓗᓞᓜᒉᓜᓒᓐᓗᒉᓒᓏᒉᓝᓑᓎᒉᓗᓞᓖᓋᓎᓛᒉᓒᓜᒉᓗᓎᓐᓊᓝᓒᓟᓎᒗᒉᒽᓑᓘᓞᓜᓊᓗᓍᒉᓜᓎᓙᓊᓛᓊᓝᓘᓛᓜᒉᓊᓛᓎᒉᓒᓗᓜᓎᓛᓝᓎᓍᒉᓋᓎᓝᓠᓎᓎᓗᒉᓎᓊᓌᓑᒉᓐᓛᓘᓞᓙᒉᓘᓏᒉᓝᓑᓛᓎᓎᒉᓍᓒᓐᓒᓝᓜᒉᓝᓘᒉᓝᓑᓎᒉᓕᓎᓏᓝᒉᓘᓏᒉᓝᓑᓎᒉᓍᓎᓌᓒᓖᓊᓕᒉᓙᓘᓒᓗᓝᒗᒉᒽᓑᓎᒉᓙᓛᓎᓌᓒᓜᓒᓘᓗᒉᓜᓙᓎᓌᓒᓏᓒᓎᓛᒉᓒᓗᓍᓒᓌᓊᓝᓎᓜᒉᓝᓑᓎᒉᓍᓎᓜᓒᓛᓎᓍᒉᓗᓞᓖᓋᓎᓛᒉᓘᓏᒉᓍᓎᓌᓒᓖᓊᓕᒉᓙᓕᓊᓌᓎᓜᒗ"),
				StringLookup.DecodeString("ᒽᓑᓎᒉᓗᓞᓖᓋᓎᓛᒉᓒᓜᒉᓌᓘᓗᓟᓎᓛᓝᓎᓍᒉᓝᓘᒉᓊᒉᓜᓝᓛᓒᓗᓐᒉᓝᓑᓊᓝᒉᓛᓎᓙᓛᓎᓜᓎᓗᓝᓜᒉᓊᒉᓙᓎᓛᓌᓎᓗᓝᒗᒉᒽᓑᓎᒉᓙᓛᓎᓌᓒᓜᓒᓘᓗᒉᓜᓙᓎᓌᓒᓏᓒᓎᓛᒉᓒᓗᓍᓒᓌᓊᓝᓎᓜᒉᓝᓑᓎᒉᓍᓎᓜᓒᓛᓎᓍᒉᓗᓞᓖᓋᓎᓛᒉᓘᓏᒉᓍᓎᓌᓒᓖᓊᓕᒉᓙᓕᓊᓌᓎᓜᒗ")};

			tempFormat = genericTypes[formatRDropDown.SelectedIndex];

			//Set data in controls
			generalFormatDescriptionLabel.Text = descriptionStrings[formatRDropDown.SelectedIndex];
			UpdateExampleR();
		}
		

		private void generalFormatEditForm_Load(object sender, System.EventArgs e)
		{
			// Setting the index raises SelectedIndexChanged, which fills tempFormat, the
			// description and the sample; without it tempFormat would stay empty.
			formatRDropDown.SelectedIndex = 0;
		}


		private void textFormatEditVTextBox_TextChanged(object sender, System.EventArgs e)
		{
			UpdateExampleV();
		}

		private void textFormatEditRTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Clearing Text raises TextChanged again with empty text, which passes the checks and
			// refreshes the sample. For example, typing "x" shows the message and empties the box;
			// "1a" is caught by the two-character branch.
			if(textFormatEditRTextBox.Text.Length>=1 && !char.IsDigit(textFormatEditRTextBox.Text[0]))
			{
				MessageBox.Show(this, StringLookup.DecodeString("ᒹᓛᓎᓌᓒᓜᓒᓘᓗᒉᓌᓊᓗᒉᓋᓎᒉᓎᓖᓙᓝᓢᒉᓘᓛᒉᓒᓗᒉᓛᓊᓗᓐᓎᒉᓏᓛᓘᓖᒉᒙᒉᓝᓘᒉᒢᒢᒗ"), StringLookup.DecodeString("ᒮᓛᓛᓘᓛᒗ"));
				textFormatEditRTextBox.Text = "";
			}
			else if(textFormatEditRTextBox.Text.Length>=2)
			{
				if(!char.IsDigit(textFormatEditRTextBox.Text[0]) || !char.IsDigit(textFormatEditRTextBox.Text[1]))
				{
					MessageBox.Show(this, StringLookup.DecodeString("ᒹᓛᓎᓌᓒᓜᓒᓘᓗᒉᓌᓊᓗᒉᓋᓎᒉᓎᓖᓙᓝᓢᒉᓘᓛᒉᓒᓗᒉᓛᓊᓗᓐᓎᒉᓏᓛᓘᓖᒉᒙᒉᓝᓘᒉᒢᒢᒗ"), StringLookup.DecodeString("ᒮᓛᓛᓘᓛᒗ"));
					textFormatEditRTextBox.Text = ""; 
				}
			}

			// Runs after the checks, so the sample reflects any text that was cleared.
			UpdateExampleR();
		}

		private void UpdateExampleV()
		{
			bool validationSucceded = false;

			// Takes the raw custom text even if both formatting attempts below fail, so OK can
			// return a pattern whose sample did not format.
			fullFormat = textFormatEditVTextBox.Text;

			if(!validationSucceded)
			{
				try
				{
					// Tries the double 12345.6789 first. If that throws, it retries with the
					// integer 12345, since some .NET format specifiers accept only integral types.
					textFormatExampleVTextBox.Text = string.Format(StringLookup.DecodeString("ᓤᒙᒣ") + textFormatEditVTextBox.Text + StringLookup.DecodeString("ᓦ"),12345.6789);
					validationSucceded = true;
				}
				catch(Exception)
				{
					try
					{
						textFormatExampleVTextBox.Text = string.Format(StringLookup.DecodeString("ᓤᒙᒣ") + textFormatEditVTextBox.Text + StringLookup.DecodeString("ᓦ"),12345);
						validationSucceded = true;
					}
					catch(Exception)
					{
					}
				}
			}
			// Both attempts failed, so a message replaces the sample.
			if(!validationSucceded)
				textFormatExampleVTextBox.Text = StringLookup.DecodeString("ᒲᓗᓟᓊᓕᓒᓍᒉᓌᓞᓜᓝᓘᓖᒉᓏᓘᓛᓖᓊᓝᒉᓜᓝᓛᓒᓗᓐ");
		}

		private void UpdateExampleR()
		{
			// Empty precision text yields just the prefix; typing "3" appends it, giving the
			// prefix followed by 3.
			fullFormat = tempFormat + textFormatEditRTextBox.Text;

			// The sample value depends on the prefix: one prefix gets the integer 12345, another
			// gets 0.126, and all others get 12345.6789.
			if(fullFormat.StartsWith(StringLookup.DecodeString("ᒭ")))
				textFormatExampleRTextBox.Text = string.Format(StringLookup.DecodeString("ᓤᒙᒣ") + fullFormat + StringLookup.DecodeString("ᓦ"),12345);
			else if(fullFormat.StartsWith(StringLookup.DecodeString("ᒹ")))
				textFormatExampleRTextBox.Text = string.Format(StringLookup.DecodeString("ᓤᒙᒣ") + fullFormat + StringLookup.DecodeString("ᓦ"),0.126);
			else
				textFormatExampleRTextBox.Text = string.Format(StringLookup.DecodeString("ᓤᒙᒣ") + fullFormat + StringLookup.DecodeString("ᓦ"),12345.6789);
		}

		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControl.SelectedIndex==0)
			{
				// If the index is already 0, SelectedIndexChanged does not fire, so UpdateExampleR
				// is called explicitly to rebuild fullFormat from tempFormat.
				formatRDropDown.SelectedIndex = 0;
				UpdateExampleR();
				formatRDropDown.Focus();
			}
			else if(tabControl.SelectedIndex==1)
			{
				// Drops the first tab's pattern and takes the custom text shown on this tab.
				fullFormat = StringLookup.DecodeString("");
				// Sets fullFormat to the custom text, replacing the value just cleared.
				UpdateExampleV();
				textFormatEditVTextBox.Focus();
			}
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult of OK reaches the caller together with this value.
			TextFormatResult = fullFormat;
			Close();
		}
		
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// Closes with DialogResult Cancel and leaves TextFormatResult unchanged.
			Close();
		}
		#endregion
	}
	#endregion
}
