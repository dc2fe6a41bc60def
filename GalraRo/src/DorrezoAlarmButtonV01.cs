/*
 * A 13 by 13 image button that shows one of the twelve images in its image list, chosen from a
 * color, an on/off state and mouse hover. The ColorIndex, State and ToolTip setters, Load and the
 * mouse enter/leave handlers all call UpdateImage, which works out the image index and sets the
 * tooltip again. A click raises ButtonClick only while Clickable is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalraRo
{
    [DefaultEvent("ButtonClick")]
    public partial class DorrezoAlarmButtonV01 : UserControl
    {
        /// <summary>
        /// Highest allowed ColorIndex: the setter clamps values to 0..MAX_INDEX, which gives three
        /// colors of four images each.
        /// </summary>
        private const int MAX_INDEX = 2;

        public event DorrezoPublicDelegates.SimpleEventHandler ButtonClick;
        //Protected method to raise the event by using the delegate
        protected virtual void OnButtonClick(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (ButtonClick != null)
                ButtonClick(this, e);
        }

        int m_nColorIndex = 0;//0: red; 1: green; 2: yellow; 
        bool m_bState = false;//false means off
        bool m_bHover = false;

        /// <summary>
        /// When false, clicks are ignored and UpdateImage never picks a hover image.
        /// </summary>
        bool m_bClickable = true;

        int m_nPinIndex = 0;

        string m_sToolTip = "";
        ToolTip m_oToolTip = new ToolTip();

        public DorrezoAlarmButtonV01()
        {
            InitializeComponent();
        }

        private void DorrezoAlarmButtonV01_Load(object sender, EventArgs e)
        {
            UpdateImage();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (!m_bClickable)
            {
                return;
            }

            // The event carries the opposite of State. State itself is not changed here, so the
            // image stays as it is until State is set.
            bool bOn = !m_bState;

            UpdateImage();

            DorrezoPublicDelegates.SimpleEventArgs oEvt = new DorrezoPublicDelegates.SimpleEventArgs(bOn, false);

            OnButtonClick(oEvt);
        }

        [DefaultValue(0)]
        [Description("The Alarm Pin Index")]
        public int PinIndex
        {
            get
            {
                return m_nPinIndex;
            }
            set
            {
                m_nPinIndex = value;
            }
        }

        public int ColorIndex
        {
            get
            {
                return m_nColorIndex;
            }
            set
            {
                m_nColorIndex = value;
                // Out-of-range values are clamped, not rejected: -3 becomes 0 and 5 becomes 2,
                // which keeps UpdateImage's index inside the twelve images.
                if (m_nColorIndex < 0)
                {
                    m_nColorIndex = 0;
                }

                if (m_nColorIndex >= MAX_INDEX)
                {
                    m_nColorIndex = MAX_INDEX;
                }

                UpdateImage();
            }
        }

        public bool State
        {
            get
            {
                return m_bState;
            }
            set
            {
                m_bState = value;

                UpdateImage();
            }
        }

        public bool Clickable
        {
            get
            {
                return m_bClickable;
            }
            set
            {
                m_bClickable = value;
            }
        }

        public string ToolTip
        {
            get
            {
                return m_sToolTip;
            }
            set
            {
                m_sToolTip = value;

                UpdateImage();
            }
        }

        private void UpdateImage()
        {
            // Index = color*4, plus 2 if on, plus 1 if hovered and clickable. For example, green
            // (1), on and hovered gives 4+2+1 = 7.
            int nIndex = m_nColorIndex * 4;
            if (m_bState)
            {
                nIndex = nIndex + 2;
            }

            if (m_bHover && m_bClickable)
            {
                nIndex++;
            }

            pictureBox1.Image = imageList1.Images[nIndex];

            // The tooltip is cleared and set on every update, so new ToolTip text takes effect at
            // once. InitialDelay is in milliseconds.
            m_oToolTip.RemoveAll();
            m_oToolTip.SetToolTip(pictureBox1, m_sToolTip);
            m_oToolTip.UseFading = false;
            m_oToolTip.UseAnimation = false;
            m_oToolTip.InitialDelay = 200;
        }

        private void DorrezoAlarmButtonV01_Resize(object sender, EventArgs e)
        {
            // Holds the control at the picture box's 13x13 size, whatever size a container asks
            // for.
            this.MinimumSize = new System.Drawing.Size(13, 13);
            this.MaximumSize = new System.Drawing.Size(13, 13);
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            m_bHover = true;

            UpdateImage();
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            m_bHover = false;

            UpdateImage();
        }
    }
}
