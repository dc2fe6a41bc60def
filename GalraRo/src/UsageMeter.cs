using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// A vertical meter of 2 pixel bars with 1 pixel gaps, drawn top down as inactive, red, yellow,
	/// then green, so the level rises from the bottom.
	/// </summary>
	public class UsageMeter : System.Windows.Forms.Control
	{
		private int m_nPercent = 50;
		private int m_nYellowThreshold = 60;
		private int m_nRedThreshold = 80;

		private System.ComponentModel.IContainer components;

		public UsageMeter()
		{
			InitializeComponent();
		}

		public UsageMeter(System.ComponentModel.IContainer container)
		{
			// Adding to the container lets its Dispose release this meter.
			container.Add(this);
			InitializeComponent();
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			double percent = m_nPercent;
			double yellowThreshold = m_nYellowThreshold;

			// A threshold of -1 turns that colour off, because 1000 is never reached by a percent
			// of at most 100.
			if (m_nYellowThreshold <= -1)
			{
				yellowThreshold = 1000;
			}

			double redThreshold = m_nRedThreshold;

			if (m_nRedThreshold <= -1)
			{
				redThreshold = 1000;
			}

			// Draw the meter's rectangle and fill
			int cy = this.ClientRectangle.Height;
			int cx = this.ClientRectangle.Width;

			const int space = 2;

			// Each bar uses 3 rows; a height of 40 gives 13 bars and leaves 1 black row at the
			// bottom.
			int remainder = cy % (space + 1);

			// Calculate the number of bars excluding residue ones
			int barCount = (cy - remainder) / (space + 1);

			Pen penGreenMax = new Pen(Color.FromArgb(0, 66, 0));
			Pen penGreenNormal = new Pen(Color.FromArgb(0, 192, 0));
			Pen penYellow = new Pen(Color.FromArgb(255, 201, 014));
			Pen penRed = new Pen(Color.FromArgb(237, 28, 36));

			// With 13 bars at 81 percent: 11 lit, 2 inactive; yellow rounds (81-60)*13/100 to 3;
			// red rounds 0.13 to 0, then raises it to 1. That leaves 1 red, 2 yellow and 8 green.
			double d1 = (percent * barCount) / 100;
			d1 = Math.Round(d1);
			int barActive = (int)d1;

			int barInactive = barCount - barActive;

			// Deal with yellow zone
			int barYellow = 0;

			if (percent >= yellowThreshold)
			{
				d1 = (percent - yellowThreshold);
				d1 = (d1 * barCount) / 100;
				d1 = Math.Round(d1);

				// Once a threshold is reached, at least one bar of that colour is shown.
				if (d1 <= 0)
				{
					d1 = 1;
				}

				barYellow = (int)d1;

				// Deduct from GreenNormal
				barActive -= barYellow;
			}

			// Deal with red zone
			int barRed = 0;

			if (percent >= redThreshold)
			{
				d1 = (percent - redThreshold);
				d1 = (d1 * barCount) / 100;
				d1 = Math.Round(d1);

				if (d1 <= 0)
				{
					d1 = 1;
				}

				barRed = (int)d1;

				// When yellow is shown, red bars come out of the yellow count; if no yellow would
				// be left, one green bar turns yellow. Otherwise they come out of the green count.
				if (percent >= yellowThreshold)
				{
					barYellow -= barRed;

					if (barYellow <= 0)
					{
						barYellow = 1;
						barActive--;
					}
				}
				else
				{
					barActive -= barRed;
				}
			}

			// Verify
			if (percent > 0)
			{
				// Any percent above zero lights at least one bar.
				if ((barActive <= 0) && (barYellow <= 0) && (barRed <= 0))
				{
					barActive = 1;
					barInactive--;
				}
			}

			//... calculate more variables
			int x1 = 0;
			int x2 = cx - 1;
			int intStart = 0;

			// Draw the INACTIVE bars
			for (int i = 0; i < barInactive; i++)
			{
				e.Graphics.DrawLine(penGreenMax, x1, intStart, x2, intStart);
				e.Graphics.DrawLine(penGreenMax, x1, intStart + 1, x2, intStart + 1);
				// The step of 3 is the 2 drawn rows plus 1 gap row.
				intStart += 3;
			}

			// Draw the Red bars
			for (int i = 0; i < barRed; i++)
			{
				e.Graphics.DrawLine(penRed, x1, intStart, x2, intStart);
				e.Graphics.DrawLine(penRed, x1, intStart + 1, x2, intStart + 1);
				intStart += 3;
			}

			// Draw the Yellow bars
			for (int i = 0; i < barYellow; i++)
			{
				e.Graphics.DrawLine(penYellow, x1, intStart, x2, intStart);
				e.Graphics.DrawLine(penYellow, x1, intStart + 1, x2, intStart + 1);
				intStart += 3;
			}

			// Draw the Green bars
			for (int i = 0; i < barActive; i++)
			{
				e.Graphics.DrawLine(penGreenNormal, x1, intStart, x2, intStart);
				e.Graphics.DrawLine(penGreenNormal, x1, intStart + 1, x2, intStart + 1);
				intStart += 3;
			}
		}

		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
			// The black background shows through the gaps and the leftover rows.
			e.Graphics.FillRectangle(new SolidBrush(Color.Black), this.ClientRectangle);
		}

		#region Custom Properties

		/// <summary>
		/// Gets and sets the percentage of the meter.
		///  This is the percentage of the meter used, not the percentage
		///  left like many performance meters.  The meter will automatically
		/// redraw itself when this value is changed.  This value is from
		/// 0 to 100 inclusive.
		/// <para><b>Browsable: </b> Yes</para>
		/// <para><b>Editor: </b> None</para>
		/// <para><b>Type: </b> int</para>
		/// </summary>
		public int Percent
		{
			get
			{
				return this.m_nPercent;
			}
			set
			{
				// Values are clamped to 0 to 100, and the meter repaints only when the value
				// changes.
				int newValue = value;

				if (newValue > 100)
				{
					newValue = 100;
				}
				else if (newValue < 0)
				{
					newValue = 0;
				}
				else
				{
					newValue = value;
				}

				if (newValue != this.m_nPercent)
				{
					this.m_nPercent = newValue;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the percentage threshold at which Yellow color starts.
		/// <para><b>Browsable: </b> Yes</para>
		/// <para><b>Editor: </b> None</para>
		/// <para><b>Type: </b> int</para>
		/// </summary>
		public int YellowThreshold
		{
			get
			{
				return this.m_nYellowThreshold;
			}
			set
			{
				int newValue = value;

				// Thresholds are clamped to -1 to 100; -1 turns the colour off.
				if (newValue > 100)
				{
					newValue = 100;
				}
				else if (newValue < -1)
				{
					newValue = -1;
				}
				else
				{
					newValue = value;
				}

				if (newValue != this.m_nYellowThreshold)
				{
					this.m_nYellowThreshold = newValue;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the percentage threshold at which Red color starts.
		/// <para><b>Browsable: </b> Yes</para>
		/// <para><b>Editor: </b> None</para>
		/// <para><b>Type: </b> int</para>
		/// </summary>
		public int RedThreshold
		{
			get
			{
				return this.m_nRedThreshold;
			}
			set
			{
				int newValue = value;

				if (newValue > 100)
				{
					newValue = 100;
				}
				else if (newValue < -1)
				{
					newValue = -1;
				}
				else
				{
					newValue = value;
				}

				if (newValue != this.m_nRedThreshold)
				{
					this.m_nRedThreshold = newValue;
					this.Invalidate();
				}
			}
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
		}
		#endregion
	}
}
