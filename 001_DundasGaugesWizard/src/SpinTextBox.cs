using Dundas.Gauges.WinControl;
using System;

namespace Dundas.Gauges.Wizard
{

	/// <summary>
	/// Text box with up/down spin buttons for nunmeric value.
	/// </summary>
	[
	System.ComponentModel.DefaultPropertyAttribute("Value"),
	System.ComponentModel.DefaultEventAttribute("ValueChanged")
	]
	public class SpinTextBox : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox textBoxValue;
		private System.Windows.Forms.VScrollBar vScrollBarSpin;

		// non-designer members
		private event System.EventHandler ValueChangedEvent;
		/// <summary>
		/// The value may be NaN or an infinity; these are shown as words, not numbers.
		/// </summary>
		private double m_value			= 0;			// Keeps track of current value
		private double m_maximum		= 100;			// Maximum allowed value
		private double m_minimum		= 0;			// Minimum allowed value
		private double m_increment		= 10;			// Delta for each spin event
		private bool m_loopValues		= false;		// Whether to loop from min to max and vice versa?

		private System.ComponentModel.Container components = null;

		public SpinTextBox()
		{
			InitializeComponent();
		}

        private void InitializeComponent()
        {
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.vScrollBarSpin = new System.Windows.Forms.VScrollBar();
            this.SuspendLayout();
            // 
            // textBoxValue
            // 
            this.textBoxValue.BackColor = System.Drawing.Color.AliceBlue;
            this.textBoxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxValue.ForeColor = System.Drawing.Color.MidnightBlue;
            this.textBoxValue.Location = new System.Drawing.Point(0, 0);
            this.textBoxValue.Name = StringLookup.DecodeString("ᓝᓎᓡᓝᒫᓘᓡ");
            this.textBoxValue.Size = new System.Drawing.Size(188, 20);
            this.textBoxValue.TabIndex = 14;
            this.textBoxValue.Text = StringLookup.DecodeString("ᒚ");
            this.textBoxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // vScrollBarSpin
            // 
            this.vScrollBarSpin.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBarSpin.LargeChange = 1;
            this.vScrollBarSpin.Location = new System.Drawing.Point(188, 0);
            this.vScrollBarSpin.Maximum = 10;
            this.vScrollBarSpin.Name = StringLookup.DecodeString("ᓟᒼᓌᓛᓘᓕᓕᒫᓊᓛ");
            this.vScrollBarSpin.Size = new System.Drawing.Size(12, 20);
            this.vScrollBarSpin.TabIndex = 15;
            this.vScrollBarSpin.Value = 9;
            this.vScrollBarSpin.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarSpin_Scroll);
            // 
            // SpinTextBox
            // 
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.vScrollBarSpin);
            this.Name = StringLookup.DecodeString("ᒼᓙᓒᓗᒽᓎᓡᓝᒫᓘᓡ");
            this.Size = new System.Drawing.Size(200, 20);
            this.ResumeLayout(false);

        }

        /// <summary>
		/// Whether to looped values between min/max.
		///	(otherwise, don't go beyond limits).
		/// </summary>
		public bool LoopValues
		{
			get { return m_loopValues; }
			set	{ m_loopValues = value; }
		}

		/// <summary>
		/// Value property
		/// </summary>
		public double Value
		{	
			get 
			{
				return m_value;
			}
			set
			{
				// Setting Value does not fire ValueChanged itself; the Text assignment below
				// raises TextChanged, and that handler fires it.
				m_value = value;
				CheckBounds();
				textBoxValue.Text = GetDisplayValue();
			}
		}

		/// <summary>
		/// Maximum property
		/// </summary>
		public double Maximum
		{	
			// Changing Maximum or Minimum does not re-check the current value; the new limits
			// apply from the next set, spin or edit.
			get { return m_maximum; }
			set { m_maximum = value; }
		}

		/// <summary>
		/// Minimum property
		/// </summary>
		public double Minimum
		{	
			get { return m_minimum; }
			set { m_minimum = value; }
		}

		/// <summary>
		/// Increment property
		/// </summary>
		public double Increment
		{	
			get { return m_increment; }
			set { m_increment = value; }
		}

		/// <summary>
		/// Event that fires when a new value has been set.
		/// </summary>
		public event System.EventHandler ValueChanged
		{
			add { ValueChangedEvent += value; }
			remove { ValueChangedEvent -= value; }
		}

        /// <summary>
		/// Cleaning up any resources being used.
		/// </summary>
		/// <param name="disposing">Flag: true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Fires a new Value changed event.
		/// </summary>
		private void FireValueChangedEvent()
		{
			if( ValueChangedEvent != null ) ValueChangedEvent(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Gets a string for disaplying current value.
		/// </summary>
		/// <returns>String reresentation of current value.</returns>
		private string GetDisplayValue()
		{
			string value;
			if(System.Double.IsNaN(m_value))
				value = StringLookup.DecodeString("ᒪᓞᓝᓘ");
			else if(System.Double.IsNegativeInfinity(m_value))
				value = StringLookup.DecodeString("ᒖᒲᓗᓏᓒᓗᓒᓝᓢ");
			else if(System.Double.IsPositiveInfinity(m_value))
				value = StringLookup.DecodeString("ᒲᓗᓏᓒᓗᓒᓝᓢ");
			else
				value = m_value.ToString();

			return value;
		}

		/// <summary>
		/// Checks if this.value breaks the limits min/max and loops if that 
		/// functionality is available, or reset to min/max otherwise.
		/// </summary>
		/// <returns>true if value had to be looped/corrected.</returns>
		private bool CheckBounds()
		{
			bool didLoop = false;

			// NaN fails both comparisons, so it passes through unchanged and is shown as text.
			if(m_value > m_maximum) 
			{
				didLoop = true;
				// With looping, overshooting wraps to the other end instead of clamping. With
				// Minimum 0, Maximum 100 and Increment 10, spinning up from 100 gives 0.
				m_value = (m_loopValues) ? m_minimum : m_maximum;
			}
			else if(m_value < m_minimum) 
			{
				didLoop = true;
				m_value = (m_loopValues) ? m_maximum : m_minimum;
			}

			return didLoop;
		}

		private void vScrollBarSpin_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// correct current value if it is invalid
			if(System.Double.IsNaN(m_value) ||
				System.Double.IsNegativeInfinity(m_value) ||
				System.Double.IsPositiveInfinity(m_value))
			{
				// NaN or infinity would stay NaN or infinite after adding the step, so the spin
				// restarts from zero, clamped into the range first.
				m_value = 0;
				CheckBounds();
			}

			// update view and check bounds. The upper arrow of a vertical scroll bar sends
			// SmallDecrement and raises the value; the lower one sends SmallIncrement.
			if(e.Type == System.Windows.Forms.ScrollEventType.SmallDecrement)
				m_value += m_increment;
			else if(e.Type == System.Windows.Forms.ScrollEventType.SmallIncrement)
				m_value -= m_increment;

			// Only small increments and decrements change the value, but every scroll event still
			// fires ValueChanged.
			CheckBounds();
			FireValueChangedEvent();

			textBoxValue.Text = GetDisplayValue();
		}

		private void textBoxValue_TextChanged(object sender, System.EventArgs e)
		{
			bool wasCorrected = false;

			if(System.String.Compare(textBoxValue.Text.Trim(), StringLookup.DecodeString("ᒪᒾᒽᒸ"), true) == 0)
				m_value = System.Double.NaN;
			else
			{
				// Try set value, whereas delete incorrect chars if nesessary
				try 
				{
					m_value = System.Double.Parse(textBoxValue.Text);
				} 
				catch 
				{
					// An empty box or a lone sign character is left as typed so the user can keep
					// entering a number; the previous value stays in place and is still reported.
					if(textBoxValue.Text.Length == 0 || textBoxValue.Text == StringLookup.DecodeString("ᒖ"))
						wasCorrected = false;
					else 
					{
						m_value = 0;
						// Unparsable text resets the value to zero, clamped into the range.
						CheckBounds();
						wasCorrected = true;
					}
				}

				// Check bounds
				if(CheckBounds())
					wasCorrected = true;

				// Writing Text here re-enters this handler, which then parses the corrected text
				// and fires the event again.
				if(wasCorrected)
					textBoxValue.Text = GetDisplayValue();
			}

			FireValueChangedEvent();
		}

	}
}
