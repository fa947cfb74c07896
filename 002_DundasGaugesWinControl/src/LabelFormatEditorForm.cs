/*
 * Lets the user build a .NET numeric format string for labels, either by combining a standard
 * specifier from the drop-down with up to two precision digits, or by typing a custom format
 * string. Both tabs write into the shared m_result whenever their inputs change or their tab is
 * selected, so the string returned is whichever tab last recomputed it. Each edit is previewed by
 * formatting a fixed sample number into a read-only box. OK copies m_result into SelectedFormat
 * and closes; Cancel closes without touching SelectedFormat.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// Summary description for LabelFormatEditorForm.
	/// </summary>
	public class LabelFormatEditorForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Output of the dialog, written only by the OK handler.
		/// </summary>
		internal string SelectedFormat = "";
		/// <summary>
		/// Format string under construction, shared by both tabs; the last tab to recompute it
		/// wins.
		/// </summary>
		private string m_result = "";
		/// <summary>
		/// Specifier chosen on the first tab, taken from the handler's descriptions array by combo
		/// index.
		/// </summary>
		private string m_enumPreffix = "";
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.ComboBox enumFormatCategory;
		private System.Windows.Forms.TabPage page1;
		private System.Windows.Forms.TabPage page2;
		private System.Windows.Forms.TextBox resultStringField2;
		private System.Windows.Forms.TextBox resultForFloatField;
		private System.Windows.Forms.Label exampleLabel_1;
		private System.Windows.Forms.Label exampleLabel_0;
		private System.Windows.Forms.TextBox nonEnumFormattingField;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label enumConstantsLabel;
		private System.Windows.Forms.Label enumFormatDescription;
		private System.Windows.Forms.Label resultLabel_1;
		private System.Windows.Forms.Label resultLabel_0;
		private System.Windows.Forms.Label resultLabel_2;
		private System.Windows.Forms.TextBox resultStringField1;

		/// <summary>
		/// Label format editor form
		/// </summary>
		public LabelFormatEditorForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.page1 = new System.Windows.Forms.TabPage();
			this.resultStringField2 = new System.Windows.Forms.TextBox();
			this.nonEnumFormattingField = new System.Windows.Forms.TextBox();
			this.resultLabel_1 = new System.Windows.Forms.Label();
			this.exampleLabel_0 = new System.Windows.Forms.Label();
			this.exampleLabel_1 = new System.Windows.Forms.Label();
			this.enumFormatCategory = new System.Windows.Forms.ComboBox();
			this.resultLabel_0 = new System.Windows.Forms.Label();
			this.page2 = new System.Windows.Forms.TabPage();
			this.resultForFloatField = new System.Windows.Forms.TextBox();
			this.enumFormatDescription = new System.Windows.Forms.Label();
			this.resultStringField1 = new System.Windows.Forms.TextBox();
			this.resultLabel_2 = new System.Windows.Forms.Label();
			this.enumConstantsLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.page1.SuspendLayout();
			this.page2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.page1,
																					 this.page2});
			this.tabControl.Location = new System.Drawing.Point(8, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(488, 216);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControls_SelectedCahnged);
			// 
			// page1
			// 
			this.page1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.resultStringField2,
																				this.nonEnumFormattingField,
																				this.resultLabel_1,
																				this.exampleLabel_0,
																				this.exampleLabel_1,
																				this.enumFormatCategory,
																				this.resultLabel_0});
			this.page1.Location = new System.Drawing.Point(4, 22);
			this.page1.Name = "page1";
			this.page1.Size = new System.Drawing.Size(480, 190);
			this.page1.TabIndex = 0;
			this.page1.Text = "Prefixs";
			// 
			// resultStringField2
			// 
			this.resultStringField2.Location = new System.Drawing.Point(112, 40);
			this.resultStringField2.MaxLength = 2;
			this.resultStringField2.Name = "resultStringField2";
			this.resultStringField2.Size = new System.Drawing.Size(200, 20);
			this.resultStringField2.TabIndex = 13;
			this.resultStringField2.Text = "";
			this.resultStringField2.TextChanged += new System.EventHandler(this.constantCodeField_Changed);
			// 
			// nonEnumFormattingField
			// 
			this.nonEnumFormattingField.Location = new System.Drawing.Point(112, 64);
			this.nonEnumFormattingField.Name = "nonEnumFormattingField";
			this.nonEnumFormattingField.ReadOnly = true;
			this.nonEnumFormattingField.Size = new System.Drawing.Size(200, 20);
			this.nonEnumFormattingField.TabIndex = 12;
			this.nonEnumFormattingField.Text = "";
			// 
			// resultLabel_1
			// 
			this.resultLabel_1.Location = new System.Drawing.Point(8, 64);
			this.resultLabel_1.Name = "resultLabel_1";
			this.resultLabel_1.Size = new System.Drawing.Size(104, 23);
			this.resultLabel_1.TabIndex = 6;
			this.resultLabel_1.Text = "Format:";
			this.resultLabel_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// exampleLabel_0
			// 
			this.exampleLabel_0.Location = new System.Drawing.Point(8, 96);
			this.exampleLabel_0.Name = "exampleLabel_0";
			this.exampleLabel_0.Size = new System.Drawing.Size(464, 88);
			this.exampleLabel_0.TabIndex = 5;
			// 
			// exampleLabel_1
			// 
			this.exampleLabel_1.Location = new System.Drawing.Point(8, 40);
			this.exampleLabel_1.Name = "exampleLabel_1";
			this.exampleLabel_1.Size = new System.Drawing.Size(104, 23);
			this.exampleLabel_1.TabIndex = 2;
			this.exampleLabel_1.Text = "Result Code:";
			this.exampleLabel_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// enumFormatCategory
			// 
			this.enumFormatCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.enumFormatCategory.Items.AddRange(new object[] {
																	"Automatic Format",
																	"General - 1234.567",
																	"Scientific - 1.23457E+003",
																	"Currency - $1,234.57",
																	"Percentage - 123457.00%",
																	"Number - 1,234.57"});
			this.enumFormatCategory.Location = new System.Drawing.Point(112, 16);
			this.enumFormatCategory.Name = "enumFormatCategory";
			this.enumFormatCategory.Size = new System.Drawing.Size(200, 21);
			this.enumFormatCategory.TabIndex = 10;
			this.enumFormatCategory.SelectedIndexChanged += new System.EventHandler(this.enumFormatCategory_Cahnged);
			// 
			// resultLabel_0
			// 
			this.resultLabel_0.Location = new System.Drawing.Point(8, 16);
			this.resultLabel_0.Name = "resultLabel_0";
			this.resultLabel_0.Size = new System.Drawing.Size(104, 23);
			this.resultLabel_0.TabIndex = 0;
			this.resultLabel_0.Text = "Label Type:";
			this.resultLabel_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// page2
			// 
			this.page2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.resultForFloatField,
																				this.enumFormatDescription,
																				this.resultStringField1,
																				this.resultLabel_2,
																				this.enumConstantsLabel});
			this.page2.Location = new System.Drawing.Point(4, 22);
			this.page2.Name = "page2";
			this.page2.Size = new System.Drawing.Size(480, 190);
			this.page2.TabIndex = 2;
			this.page2.Text = "FormatString";
			// 
			// resultForFloatField
			// 
			this.resultForFloatField.Location = new System.Drawing.Point(112, 12);
			this.resultForFloatField.Name = "resultForFloatField";
			this.resultForFloatField.Size = new System.Drawing.Size(200, 20);
			this.resultForFloatField.TabIndex = 31;
			this.resultForFloatField.Text = "";
			this.resultForFloatField.TextChanged += new System.EventHandler(this.textBox_TextCahnged);
			// 
			// enumFormatDescription
			// 
			this.enumFormatDescription.Location = new System.Drawing.Point(8, 12);
			this.enumFormatDescription.Name = "enumFormatDescription";
			this.enumFormatDescription.Size = new System.Drawing.Size(104, 23);
			this.enumFormatDescription.TabIndex = 8;
			this.enumFormatDescription.Text = "Format Code:";
			this.enumFormatDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// resultStringField1
			// 
			this.resultStringField1.Location = new System.Drawing.Point(112, 36);
			this.resultStringField1.Name = "resultStringField1";
			this.resultStringField1.ReadOnly = true;
			this.resultStringField1.Size = new System.Drawing.Size(200, 20);
			this.resultStringField1.TabIndex = 32;
			this.resultStringField1.Text = "";
			// 
			// resultLabel_2
			// 
			this.resultLabel_2.Location = new System.Drawing.Point(8, 36);
			this.resultLabel_2.Name = "resultLabel_2";
			this.resultLabel_2.Size = new System.Drawing.Size(104, 23);
			this.resultLabel_2.TabIndex = 11;
			this.resultLabel_2.Text = "Format:";
			this.resultLabel_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// enumConstantsLabel
			// 
			this.enumConstantsLabel.Location = new System.Drawing.Point(8, 72);
			this.enumConstantsLabel.Name = "enumConstantsLabel";
			this.enumConstantsLabel.Size = new System.Drawing.Size(464, 112);
			this.enumConstantsLabel.TabIndex = 10;
			this.enumConstantsLabel.Text = @"Custom format string can include several String Format Specifiers:
'0' - Zero Place holder - Displays excess zeroes.
'9' - Digit Place holder - Display nothing if digit is equal to zero.
'х' - Decimal Point - Determines the location of the decimal separator.
',' - Thousand Separator - Shows the value displayed rounded to the near thousands if symbol separates integer values from decimals.
'ь' - Date Separator - Separates day, month, and year.
'ъ' - Time Separator - Separates hours, minutes, and seconds.
'-' - Negative number symbol.

It is possible to use multiple string specifiers. The example below explains the usage of string specifiers:

1. The format string ""0"" shows the value rounded to the nearest whole number. 
2. The format ""0.00"" shows the value 123.46.
3. The format specifier ""(00).000"" shows the values in the form (XX).XXX. Parentheses could be used to display strings. For example, the value for ""(00).000"" will be as ""(12).346"" for each format value.
";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(504, 40);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 40;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.OnOKClick);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(504, 80);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 41;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
			// 
			// LabelFormatEditorForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 229);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cancelButton,
																		  this.okButton,
																		  this.tabControl});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "LabelFormatEditorForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Label Format";
			this.Load += new System.EventHandler(this.FormLoaded);
			this.tabControl.ResumeLayout(false);
			this.page1.ResumeLayout(false);
			this.page2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void UpdateNonEnumResultField()
		{
			// E.g. Number (prefix "N") plus digits "2" gives "N2", and the preview formats the
			// integer 12345 as 12,345.00 in an en-US culture.
			m_result = m_enumPreffix + resultStringField2.Text;

			// The sample value depends on the prefix: N previews an integer, E previews 0.126, and
			// every other prefix previews 12345.6789.
			if (m_result.StartsWith("N"))
				nonEnumFormattingField.Text = string.Format("{0:" + m_result + "}", 12345);
			else if (m_result.StartsWith("E"))
				nonEnumFormattingField.Text = string.Format("{0:" + m_result + "}", 0.126);
			else
				nonEnumFormattingField.Text = string.Format("{0:" + m_result + "}", 12345.6789);
		}

		private void enumFormatCategory_Cahnged(object sender, System.EventArgs e)
		{
			// Both arrays are indexed by the combo's SelectedIndex, so their order must match the
			// six items added in InitializeComponent.
			string[] descriptions = new string[] { "Automatic Format", "G", "E", "C", "P", "N" };
			string[] constants = { "Selects automatic format of the value depending on the value. If the value is an integer the format will be 'D', if the value is float number the format will be 'F2'.", 
									 "General format. Shows a number in the more compact of fixed-point or scientific notation. This format is done by using the 'G' Format Specifier.", 
									 "Scientific (Exponential) format. Shows a number with six digits after the decimal point, with an 'e' character before the power number. This format is done by using the 'E6' Format Specifier.",
									 "Currency format. Shows a number with a currency symbol before the number, with thousand separator, rounded for monetary values. This format is done by using the 'C' Format Specifier.",
									 "Percentage format. Shows a number with a percent symbol after the number, with two digits after the decimal point. This format is done by using the 'P2' Format Specifier."
									 ,"Number format. Shows a number with a four digits after the decimal point, with a thousand separator. This format is done by using the 'N4' Format Specifier."};

			m_enumPreffix = descriptions[enumFormatCategory.SelectedIndex];
			exampleLabel_0.Text = constants[enumFormatCategory.SelectedIndex];
			
			
			UpdateNonEnumResultField();
		}

		private void FormLoaded(object sender, System.EventArgs e)
		{
			// Raises enumFormatCategory_Cahnged, which fills the description and preview and gives
			// m_result its initial value.
			enumFormatCategory.SelectedIndex = 0;
		}

		private void constantCodeField_Changed(object sender, System.EventArgs e)
		{
			// Only digits are accepted; with MaxLength 2 this allows precision 0 to 99. Clearing
			// the text raises TextChanged again, which re-runs this handler on empty text.
			if( resultStringField2.Text.Length >= 1 && !char.IsDigit(resultStringField2.Text[0]))
			{
				MessageBox.Show(this,"The entered text is invalid (needs a numeric value).","Warning");
				resultStringField2.Text = "";
			}
			else if( resultStringField2.Text.Length >= 2 )
			{
				if( !char.IsDigit(resultStringField2.Text[0]) || !char.IsDigit(resultStringField2.Text[1]) )
				{
					MessageBox.Show(this,"The entered text is invalid (needs a numeric value).","Warning");
					resultStringField2.Text = "";
				}
			}

			// Runs after a rejection too, so m_result drops the rejected characters.
			UpdateNonEnumResultField();
		}

		private void textBox_TextCahnged(object sender, System.EventArgs e)
		{
			UpdateResultField();
		}

		private void UpdateResultField()
		{
			bool worked = false;
				
			// m_result takes the raw text even when neither preview below succeeds.
			m_result = resultForFloatField.Text;

			if(!worked)
			{
				try
				{
					// The string is tried on a double first, then on an int, because some
					// specifiers such as D throw for floating-point values.
					resultStringField1.Text = string.Format("{0:" + resultForFloatField.Text + "}",(double)12345.6789);
					worked = true;
				}
				catch(Exception)
				{
				}
				if(!worked)
				{
					try
					{
						resultStringField1.Text = string.Format("{0:" + resultForFloatField.Text + "}", 12345);
						worked = true;
					}
					catch(Exception)
					{
					}
				}
			}
			if(!worked)
			{
				resultStringField1.Text = "N/A (incorrect result format or incorrect data type)";
			}
		}

		private void tabControls_SelectedCahnged(object sender, System.EventArgs e)
		{
			if(tabControl.SelectedIndex == 0)
			{
				// Resets the first tab to its first item; the explicit update follows because
				// m_result must be rebuilt from this tab even when the index was already 0.
				enumFormatCategory.SelectedIndex = 0;
				UpdateNonEnumResultField();
				enumFormatCategory.Focus();
				return;
			}
			
			// Switching to the custom tab makes m_result the typed string again.
			if(tabControl.SelectedIndex == 1)
			{
				// Takes the result from the custom text shown on this tab.
				UpdateResultField();
				resultForFloatField.Focus();
			}
		}

		private void OnOKClick(object sender, System.EventArgs e)
		{
			// okButton's DialogResult is OK, so a ShowDialog caller sees OK once the form closes.
			SelectedFormat = m_result;
			Close();
		}

		private void OnCancelClick(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
