using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstPublicDelegates;
using VstTools;

namespace ClientInterface
{
	/// <summary>
	/// The alarm section of the side panel: one DorrezoAlarmButtonV01 per alarm output (green, or
	/// yellow for a reliability output; clickable when manual output is allowed) and per alarm
	/// input (red, display only). Pins 0..63 map to the low and high 32-bit words of SetStates.
	/// </summary>
	public class MainPanelAlarm : UserControl
	{
		private const int MAX_PIN_COUNT = 64;
		private const int PINS_PER_ROW = 12;
		private const int PIN_PITCH = 17;

		private System.ComponentModel.IContainer components;
		private VstLabelV02 lbOutputs;
		private VstLabelV02 lbInputs;
		private Panel panelOutputs;
		private Panel panelInputs;

		public event SimpleEventHandler AlarmOutputButtonClick; protected virtual void OnAlarmOutputButtonClick(SimpleEventArgs e) { if (AlarmOutputButtonClick != null) AlarmOutputButtonClick(this, e); }

		private List<DorrezoAlarmButtonV01> m_oOutputButtons = new List<DorrezoAlarmButtonV01>();
		private List<DorrezoAlarmButtonV01> m_oInputButtons = new List<DorrezoAlarmButtonV01>();
		private bool[] m_bOutputStates = new bool[MAX_PIN_COUNT];
		private bool[] m_bOutputTypes = new bool[MAX_PIN_COUNT];
		private bool[] m_bInputStates = new bool[MAX_PIN_COUNT];
		private string[] m_sOutputNames = new string[MAX_PIN_COUNT];
		private string[] m_sInputNames = new string[MAX_PIN_COUNT];
		private bool m_bManualOutput = true;
		private CIniFileTools m_oIniFile = new CIniFileTools();

		public MainPanelAlarm()
		{
			for (int i = 0; i < MAX_PIN_COUNT; i++)
			{
				m_sOutputNames[i] = "Output " + (i + 1).ToString();
				m_sInputNames[i] = "Input " + (i + 1).ToString();
			}
			InitializeComponent();
		}

		/// <summary>
		/// Counts are clamped to 0..64; the buttons are rebuilt and keep the stored states, types
		/// and names.
		/// </summary>
		public int OutputCount
		{
			get { return m_oOutputButtons.Count; }
			set { CreateButtons(panelOutputs, m_oOutputButtons, value, true); PositionControls(); }
		}

		public int InputCount
		{
			get { return m_oInputButtons.Count; }
			set { CreateButtons(panelInputs, m_oInputButtons, value, false); PositionControls(); }
		}

		private void CreateButtons(Panel oPanel, List<DorrezoAlarmButtonV01> oList, int nCount, bool bOutput)
		{
			if (nCount < 0) nCount = 0;
			if (nCount > MAX_PIN_COUNT) nCount = MAX_PIN_COUNT;

			oPanel.Controls.Clear();
			foreach (DorrezoAlarmButtonV01 oOld in oList)
				oOld.Dispose();
			oList.Clear();

			for (int i = 0; i < nCount; i++)
			{
				DorrezoAlarmButtonV01 oBtn = new DorrezoAlarmButtonV01();
				oBtn.PinIndex = i;
				oBtn.Location = new Point((i % PINS_PER_ROW) * PIN_PITCH, (i / PINS_PER_ROW) * PIN_PITCH);
				oBtn.Size = new Size(13, 13);
				if (bOutput)
				{
					oBtn.Name = "BtnOutput" + i.ToString();
					oBtn.ButtonClick += new SimpleEventHandler(this.OutputButton_ButtonClick);
				}
				else
				{
					oBtn.Name = "BtnInput" + i.ToString();
				}
				oList.Add(oBtn);
				oPanel.Controls.Add(oBtn);
				UpdateButton(bOutput, i);
			}
			oPanel.Height = ((nCount + PINS_PER_ROW - 1) / PINS_PER_ROW) * PIN_PITCH;
		}

		/// <summary>
		/// The inputs follow right under the outputs.
		/// </summary>
		private void PositionControls()
		{
			panelOutputs.Top = lbOutputs.Bottom + 4;
			lbInputs.Top = panelOutputs.Bottom + 10;
			panelInputs.Top = lbInputs.Bottom + 4;
		}

		private void UpdateButton(bool bOutput, int nIndex)
		{
			if (bOutput)
			{
				if (nIndex < 0 || nIndex >= m_oOutputButtons.Count) return;
				DorrezoAlarmButtonV01 oBtn = m_oOutputButtons[nIndex];
				oBtn.ColorIndex = m_bOutputTypes[nIndex] ? 2 : 1;
				oBtn.State = m_bOutputStates[nIndex];
				oBtn.Clickable = m_bManualOutput;
				oBtn.ToolTip = m_sOutputNames[nIndex];
			}
			else
			{
				if (nIndex < 0 || nIndex >= m_oInputButtons.Count) return;
				DorrezoAlarmButtonV01 oBtn = m_oInputButtons[nIndex];
				oBtn.ColorIndex = 0;
				oBtn.State = m_bInputStates[nIndex];
				oBtn.Clickable = false;
				oBtn.ToolTip = m_sInputNames[nIndex];
			}
		}

		private static bool IsValidPin(int nIndex)
		{
			return (nIndex >= 0 && nIndex < MAX_PIN_COUNT);
		}

		public void SetOutputType(int nIndex, bool bReliability)
		{
			if (!IsValidPin(nIndex)) return;
			m_bOutputTypes[nIndex] = bReliability;
			UpdateButton(true, nIndex);
		}

		public bool GetOutputType(int nIndex)
		{
			return IsValidPin(nIndex) && m_bOutputTypes[nIndex];
		}

		public void SetOutputState(int nIndex, bool bState)
		{
			if (!IsValidPin(nIndex)) return;
			m_bOutputStates[nIndex] = bState;
			UpdateButton(true, nIndex);
		}

		public bool GetOutputState(int nIndex)
		{
			return IsValidPin(nIndex) && m_bOutputStates[nIndex];
		}

		public void SetInputState(int nIndex, bool bState)
		{
			if (!IsValidPin(nIndex)) return;
			m_bInputStates[nIndex] = bState;
			UpdateButton(false, nIndex);
		}

		public bool GetInputState(int nIndex)
		{
			return IsValidPin(nIndex) && m_bInputStates[nIndex];
		}

		/// <summary>
		/// Pin n is bit n of the low word for n below 32, bit n - 32 of the high word above.
		/// </summary>
		public void SetStates(uint nOutputLow, uint nOutputHi, uint nInputLow, uint nInputHi)
		{
			for (int i = 0; i < MAX_PIN_COUNT; i++)
			{
				uint nOutputs = (i < 32) ? nOutputLow : nOutputHi;
				uint nInputs = (i < 32) ? nInputLow : nInputHi;
				uint nBit = 1u << (i % 32);
				m_bOutputStates[i] = ((nOutputs & nBit) != 0);
				m_bInputStates[i] = ((nInputs & nBit) != 0);
				UpdateButton(true, i);
				UpdateButton(false, i);
			}
		}

		public void SetOutputName(int nIndex, string sName)
		{
			if (!IsValidPin(nIndex)) return;
			m_sOutputNames[nIndex] = sName;
			UpdateButton(true, nIndex);
		}

		public string GetOutputName(int nIndex)
		{
			return IsValidPin(nIndex) ? m_sOutputNames[nIndex] : "";
		}

		public void SetInputName(int nIndex, string sName)
		{
			if (!IsValidPin(nIndex)) return;
			m_sInputNames[nIndex] = sName;
			UpdateButton(false, nIndex);
		}

		public string GetInputName(int nIndex)
		{
			return IsValidPin(nIndex) ? m_sInputNames[nIndex] : "";
		}

		public void EnableManualAlarmOutput(bool bEnable)
		{
			m_bManualOutput = bEnable;
			for (int i = 0; i < m_oOutputButtons.Count; i++)
				UpdateButton(true, i);
		}

		public void LoadOemSkin(string oPath)
		{
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Main.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(this.Controls);
			}
		}

		/// <summary>
		/// nParam1 is the output pin, nParam2 the state asked for (1 = on): the button's own state
		/// follows SetStates, not the click.
		/// </summary>
		private void OutputButton_ButtonClick(object sender, SimpleEventArgs e)
		{
			DorrezoAlarmButtonV01 oBtn = (DorrezoAlarmButtonV01)sender;
			OnAlarmOutputButtonClick(new SimpleEventArgs(oBtn.PinIndex, e.nParam1));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lbOutputs = new GalraRo.VstLabelV02(this.components);
			this.lbInputs = new GalraRo.VstLabelV02(this.components);
			this.panelOutputs = new System.Windows.Forms.Panel();
			this.panelInputs = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// lbOutputs
			// 
			this.lbOutputs.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbOutputs.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbOutputs.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.lbOutputs.ForeColor = System.Drawing.Color.White;
			this.lbOutputs.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbOutputs.Highlighted = false;
			this.lbOutputs.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbOutputs.HotTracked = false;
			this.lbOutputs.Location = new System.Drawing.Point(4, 4);
			this.lbOutputs.Name = "lbOutputs";
			this.lbOutputs.Size = new System.Drawing.Size(204, 19);
			this.lbOutputs.TabIndex = 0;
			this.lbOutputs.Tag = "LB_ALARM_OUTPUTS";
			this.lbOutputs.Text = "Alarm Outputs:";
			// 
			// panelOutputs
			// 
			this.panelOutputs.Location = new System.Drawing.Point(6, 27);
			this.panelOutputs.Name = "panelOutputs";
			this.panelOutputs.Size = new System.Drawing.Size(204, 0);
			this.panelOutputs.TabIndex = 1;
			// 
			// lbInputs
			// 
			this.lbInputs.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.lbInputs.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
			this.lbInputs.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.lbInputs.ForeColor = System.Drawing.Color.White;
			this.lbInputs.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
			this.lbInputs.Highlighted = false;
			this.lbInputs.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
			this.lbInputs.HotTracked = false;
			this.lbInputs.Location = new System.Drawing.Point(4, 37);
			this.lbInputs.Name = "lbInputs";
			this.lbInputs.Size = new System.Drawing.Size(204, 19);
			this.lbInputs.TabIndex = 2;
			this.lbInputs.Tag = "LB_ALARM_INPUTS";
			this.lbInputs.Text = "Alarm Inputs:";
			// 
			// panelInputs
			// 
			this.panelInputs.Location = new System.Drawing.Point(6, 60);
			this.panelInputs.Name = "panelInputs";
			this.panelInputs.Size = new System.Drawing.Size(204, 0);
			this.panelInputs.TabIndex = 3;
			// 
			// MainPanelAlarm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
			this.Controls.Add(this.panelInputs);
			this.Controls.Add(this.lbInputs);
			this.Controls.Add(this.panelOutputs);
			this.Controls.Add(this.lbOutputs);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "MainPanelAlarm";
			this.Size = new System.Drawing.Size(212, 324);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
