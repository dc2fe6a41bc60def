/*
 * A user control that shows one meter at a time from a list and rotates through them. Each meter
 * is a struct in a list. The public setters copy a meter out, change it, write it back, and redraw
 * only if that meter is on screen. A timer started on Load moves to the next meter every 3
 * seconds. A click on any child control moves on at once and makes the next automatic switch wait
 * 10 seconds. While Connected is false, or the list is empty, the labels are blanked and the bar
 * shows 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ClientInterface
{
    // Host a number of usage meters
    public class MeterWnd : UserControl
    {
        /// <summary>
        /// Kept by value in the list, so a change only takes effect once the modified copy is
        /// stored back at its index.
        /// </summary>
        public struct stMeter
        {
            public string sName;            // meter name
            public string sValue;           // value text as a string
            public int nValue;              // value as a number value 
            public int nPercentage;         // value as percentage
            public bool bPrintPercentage;   // show 0-100% figure or not
            public bool bShowUsageMeter;    // hide/unhide the graphical meter
            public int nYellowThreshold;    // lower bound of 'danger' region (below red zone)
            public int nRedThreshold;       // lower bound of red zone
        }

        private List<stMeter> m_oList = new List<stMeter>();
        /// <summary>
        /// Index of the meter on screen. It starts at 0 and wraps to 0 when it passes the end of
        /// the list.
        /// </summary>
        private int m_nCurrentIdx;
        private bool m_bMouseHover;
        private bool m_bConnected;

        private System.ComponentModel.IContainer components;
        private GalraRo.UsageMeter usageMeter1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private GalraRo.StatusWndDecorationV02 statusWndDecoration1;
        private System.Windows.Forms.Timer timer1;

        public MeterWnd()
        {
            InitializeComponent();
        }

        private void MeterWnd_Load(object sender, EventArgs e)
        {
            // Rotation starts only once the control has loaded, so meters added earlier are shown
            // from the first tick.
            timer1.Enabled = true;
        }

        #region Publics
        // Connection status
        public bool Connected
        {
            get
            {
                return m_bConnected;
            }
            set
            {
                // Only stores the flag. The display changes to blank, or back from blank, on the
                // next redraw by a tick, click or setter.
                m_bConnected = value;
            }
        }

        // Add individual meter
        public void AddMeter(stMeter oMeter)
        {
            m_oList.Add(oMeter);
        }

        // Set meter values
        public void SetMeterValue(int nIndex, int nValue)
        {
            // An index at or beyond Count is ignored, so values can't be set before their meter is
            // added.
            if (nIndex < m_oList.Count)
            {
                stMeter oMeter = m_oList[nIndex];
                oMeter.nValue = nValue;
                // List<T>'s indexer returns a copy of the struct, so this write-back is what
                // actually updates the stored meter.
                m_oList[nIndex] = oMeter;

                if (nIndex == m_nCurrentIdx)
                {
                    ShowCurrentMeter();
                }
            }
        }

        public void SetMeterValue(int nIndex, string sValue)
        {
            if (nIndex < m_oList.Count)
            {
                stMeter oMeter = m_oList[nIndex];
                oMeter.sValue = sValue;
                m_oList[nIndex] = oMeter;

                if (nIndex == m_nCurrentIdx)
                {
                    ShowCurrentMeter();
                }
            }
        }

        public void SetMeterPercentage(int nIndex, int nPercentage)
        {
            if (nIndex < m_oList.Count)
            {
                // Clamped to 0..100 before storing, so 130 becomes 100 and -5 becomes 0.
                if (nPercentage < 0)
                {
                    nPercentage = 0;
                }
                if (nPercentage > 100)
                {
                    nPercentage = 100;
                }
                stMeter oMeter = m_oList[nIndex];
                oMeter.nPercentage = nPercentage;
                m_oList[nIndex] = oMeter;

                if (nIndex == m_nCurrentIdx)
                {
                    ShowCurrentMeter();
                }
            }
        }

        public void SetMeterName(int nIndex, string sName)
        {
            if (nIndex < m_oList.Count)
            {
                stMeter oMeter = m_oList[nIndex];
                oMeter.sName = sName;
                m_oList[nIndex] = oMeter;

                if (nIndex == m_nCurrentIdx)
                {
                    ShowCurrentMeter();
                }
            }
        }
        #endregion

        #region Private functions
        private void timer1_Tick(object sender, EventArgs e)
        {
            // revert to 3 seconds if it was previously set to 10
            if (timer1.Interval != 3000)
            {
                // Undoes the 10-second pause that a click sets, so after one delayed tick the
                // usual 3-second rotation resumes.
                timer1.Interval = 3000;
            }

            ShowNextMeter();
        }

        #region Meter Control
        // Show next meter in the queue
        private void ShowNextMeter()
        {
            int nMeters = m_oList.Count;

            m_nCurrentIdx++;
            // With 3 meters, index 2 becomes 3 and wraps to 0. With no meters, index 1 wraps to 0,
            // and ShowCurrentMeter then blanks the display.
            if (m_nCurrentIdx >= nMeters)
            {
                m_nCurrentIdx = 0;
            }

            ShowCurrentMeter();
        }

        // Show current meter
        private void ShowCurrentMeter()
        {
            int nMeters = m_oList.Count;

            // An empty list or a disconnected state both clear all three outputs instead of
            // reading the list.
            if (m_nCurrentIdx >= nMeters || !m_bConnected)
            {
                // clear buffer
                label1.Text = "";
                label2.Text = "";
                usageMeter1.Percent = 0;   
                
                return;
            }

            stMeter oMeter = m_oList[m_nCurrentIdx];

            // print meter name here
            label1.Text = oMeter.sName;

            // print % figure or value text
            label2.Text = oMeter.bPrintPercentage ? oMeter.nPercentage.ToString() + "%" : oMeter.sValue;

            // set yellow threshold
            usageMeter1.YellowThreshold = oMeter.nYellowThreshold;
            // Thresholds are set before Percent, so the bar is drawn against this meter's zones
            // and not the previous meter's.
            usageMeter1.RedThreshold = oMeter.nRedThreshold;

            // copy percentage value
            usageMeter1.Percent = oMeter.nPercentage;
        }

        #endregion

        #region Mouse Events
        private void MeterWnd_MouseEnter(object sender, EventArgs e)
        {
            PerformMouseEnter();
        }

        // Mouse enter region, treat as mouse hover event in a flag
        private void PerformMouseEnter()
        {
            // convert rect to screen
            Rectangle oRect = GetScreenRect();

            // check if it is really mouse enter the rect or spill-over from flag control
            if (oRect.Contains(MousePosition))
            {
                // Set only when the cursor's screen position lies inside this control's screen
                // rectangle.
                m_bMouseHover = true;
            }
        }

        // Get wnd rect in screen coordinates
        private Rectangle GetScreenRect()
        {
            // Maps the client area (0,0,Width,Height) to screen coordinates, so it can be compared
            // with MousePosition, which is in screen coordinates.
            Rectangle oRect = RectangleToScreen(new System.Drawing.Rectangle(0, 0, Width, Height));
            return oRect;
        }
        #endregion

        #region Child Control Mouse Events
        // Switch meter on user click
        private void statusWndDecoration1_MouseClick(object sender, MouseEventArgs e)
        {
            PerformMouseClick();
        }

        private void PerformMouseClick()
        {
            // pause meter switch for 10 secs
            timer1.Stop();
            
            // next meter
            ShowNextMeter();

            // resume timer
            timer1.Interval = 10000;
            // Stop followed by Start restarts the countdown, so the next automatic switch comes a
            // full 10 seconds after the click.
            timer1.Start();
        }

        private void label1_MouseClick(object sender, MouseEventArgs e)
        {
            PerformMouseClick();
        }

        private void label2_MouseClick(object sender, MouseEventArgs e)
        {
            PerformMouseClick();
        }

        private void usageMeter1_MouseClick(object sender, MouseEventArgs e)
        {
            PerformMouseClick();
        }
        #endregion

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// The designer's components container owns the timer and usage meter, so disposing it
        /// releases them with this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All four child controls send their clicks to PerformMouseClick. The timer's starting
        /// 3000 ms interval matches the value timer1_Tick restores.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.usageMeter1 = new GalraRo.UsageMeter(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.statusWndDecoration1 = new GalraRo.StatusWndDecorationV02();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // usageMeter1
            // 
            this.usageMeter1.Location = new System.Drawing.Point(71, 8);
            this.usageMeter1.Name = "usageMeter1";
            this.usageMeter1.Percent = 35;
            this.usageMeter1.Size = new System.Drawing.Size(11, 34);
            this.usageMeter1.TabIndex = 66;
            this.usageMeter1.Text = "usageMeter1";
            this.usageMeter1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.usageMeter1_MouseClick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(34, 177, 76);
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 16);
            this.label1.TabIndex = 65;
            this.label1.Tag = "";
            this.label1.Text = "Memory";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label1_MouseClick);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Font = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(34, 177, 76);
            this.label2.Location = new System.Drawing.Point(9, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 16);
            this.label2.TabIndex = 64;
            this.label2.Tag = "";
            this.label2.Text = "43%";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label2_MouseClick);
            // 
            // statusWndDecoration1
            // 
            this.statusWndDecoration1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.statusWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusWndDecoration1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.statusWndDecoration1.Location = new System.Drawing.Point(0, 0);
            this.statusWndDecoration1.Name = "statusWndDecoration1";
            this.statusWndDecoration1.Size = new System.Drawing.Size(92, 48);
            this.statusWndDecoration1.TabIndex = 63;
            this.statusWndDecoration1.TabStop = false;
            this.statusWndDecoration1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.statusWndDecoration1_MouseClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MeterWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.Controls.Add(this.usageMeter1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.statusWndDecoration1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Name = "MeterWnd";
            this.Size = new System.Drawing.Size(93, 49);
            this.Load += new System.EventHandler(this.MeterWnd_Load);
            this.MouseEnter += new System.EventHandler(this.MeterWnd_MouseEnter);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
