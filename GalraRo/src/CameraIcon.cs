/*
 * A small control that shows one 16-pixel image, chosen from three image lists by camera type,
 * action flag, warning flag and focus, and shows a tooltip on hover. The CameraType,
 * ActionIconVisible and WarningIconVisible setters store a changed value and call RefreshIcons
 * once the Load event has run; SetFocus calls it on any focus change. RefreshIcons computes an
 * index into each list, with focus picking the second image of each pair. It then displays the
 * warning image first, else the action image, else the camera image. Clicks on the inner picture
 * are raised again as this control's own events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRo.Properties;

namespace GalraRo
{
    //======================================
    //======================================
    public partial class CameraIcon : UserControl
    {
        //========================
        public CameraIcon()
        {
            // Set before InitializeComponent, so the designer's 355 by 185 size is limited to a
            // height of 16.
            this.MaximumSize = new System.Drawing.Size(9999, 16);
            this.MinimumSize = new System.Drawing.Size(16 , 16);
            // A transparent BackColor is accepted only once this style is enabled.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = System.Drawing.Color.Transparent;

            InitializeComponent();
        }

        //========================
        private void CameraIcon_Load(object sender, EventArgs e)
        {
            // Marks the control as loaded so that the property setters start refreshing; the
            // picture moves from its design-time position (3, 16) to the top-left corner.
            m_bLoaded = true;
            pbImage.Left = 0;
            pbImage.Top = 0;
            RefreshIcons();
        }

        //========================
        private bool m_bLoaded = false;
        /// <summary>
        /// Defaults to 0; only 1 and 2 select a camera image.
        /// </summary>
        private int m_nCameraType;
        private bool m_bOnFocus = false;
        private bool m_bActionIconVisible = false;
        private bool m_bWarningIconVisible = false;
        /// <summary>
        /// An index of -1 means that list contributes no image.
        /// </summary>
        private int m_nCameraIconIdx = -1;
        private int m_nActionIconIdx = -1;
        private int m_nWarningIconIdx = -1;

        //==========================
        private string m_sToolTip = "";
        private ToolTip m_oToolTip = new ToolTip();
        //========================
        public string ToolTip
        {
            set
            {
                m_sToolTip = value;
                // Before load only the text is stored; after load the tooltip is shown again only
                // when GetToolTip reports text for the picture.
                if (m_bLoaded == true)
                {
                    if (string.IsNullOrEmpty(m_oToolTip.GetToolTip(pbImage)) == false)
                    {
                        ShowToolTip();
                    }
                }
            }

            get { return (m_sToolTip); }
        }
        
        //========================
        public bool ActionIconVisible
        {
            set
            {
                bool bVal = value;
                // An unchanged value returns without a refresh.
                if (bVal != m_bActionIconVisible)
                {
                    m_bActionIconVisible = bVal;
                    if (m_bLoaded)
                    {
                        RefreshIcons();
                    }
                }
            }
            get { return (m_bActionIconVisible); }
        }
        
        //========================
        public bool WarningIconVisible
        {
            set
            {
                bool bVal = value;
                if (bVal != m_bWarningIconVisible)
                {
                    m_bWarningIconVisible = value;
                    if (m_bLoaded == true)
                    {
                        RefreshIcons();
                    }
                }
            }
            get { return (m_bWarningIconVisible); }
        }

        //========================
        public int GetFittingWidth()
        {
            // Returns 0 when no image is chosen, otherwise the picture's right edge, which is 16
            // for the design-time 16-pixel picture at (0, 0).
            if ((m_nWarningIconIdx == -1) && (m_nActionIconIdx == -1) && (m_nCameraIconIdx == -1))
            {
                return (0);
            }
            return (this.pbImage.Left + this.pbImage.Width);
        }

        //========================
        public int CameraType
        {
            set
            {
                int nVal = value;
                if (nVal != m_nCameraType)
                {
                    m_nCameraType = value;
                    if (m_bLoaded == true)
                    {
                        RefreshIcons();
                    }
                }
            }
            get { return (m_nCameraType); }
        }
        
        //========================
        public void SetFocus(bool bOnFocus)
        {
            // Unlike the property setters, this refreshes even before load.
            if (bOnFocus != m_bOnFocus)
            {
                m_bOnFocus = bOnFocus;
                RefreshIcons();
            }
        }

        //========================
        private void RefreshIcons()
        {
            // Type 1 maps to camera images 0 and 1 and type 2 to images 2 and 3, with focus
            // picking the higher index of each pair.
            if (m_nCameraType == 1)
            {
                if (m_bOnFocus == true)
                {
                    m_nCameraIconIdx = 1;
                }
                else
                {
                    m_nCameraIconIdx = 0;
                }
            }
            else if (m_nCameraType == 2)
            {
                if (m_bOnFocus == true)
                {
                    m_nCameraIconIdx = 3;
                }
                else
                {
                    m_nCameraIconIdx = 2;
                }
            }
            else
            {
                m_nCameraIconIdx = -1;
            }

            if (m_bActionIconVisible == true)
            {
                if (m_bOnFocus == true)
                {
                    m_nActionIconIdx = 1;
                }
                else
                {
                    m_nActionIconIdx = 0;
                }
            }
            else
            {
                m_nActionIconIdx = -1;
            }

            if (m_bWarningIconVisible == true)
            {
                if (m_bOnFocus == true)
                {
                    m_nWarningIconIdx = 1;
                }
                else
                {
                    m_nWarningIconIdx = 0;
                }
            }
            else
            {
                m_nWarningIconIdx = -1;
            }
            // When all three indices are -1 the picture is cleared with null.
            Image oImage = null;
            if (m_nWarningIconIdx != -1)
            {
                oImage = this.imageListWarning.Images[m_nWarningIconIdx];
            }
            else if (m_nActionIconIdx != -1)
            {
                oImage = this.imageListAction.Images[m_nActionIconIdx];
            }
            else if (m_nCameraIconIdx != -1)
            {
                oImage = this.imageListCamera.Images[m_nCameraIconIdx];
            }
            pbImage.Image = (oImage);
        }

        //==========================
        private void pbImage_MouseClick(object sender, MouseEventArgs e)
        {
            // Raises the click from this control so that CameraIcon subscribers see clicks on the
            // picture.
            OnMouseClick(e);
        }

        //==========================
        private void pbImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDoubleClick(e);
        }

        //==========================
        private void pbImage_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip();
        }

        //==========================
        private void pbImage_MouseLeave(object sender, EventArgs e)
        {
            m_oToolTip.Hide(pbImage);
        }

        //==========================
        private void ShowToolTip()
        {
            if (m_sToolTip != "")
            {
                // Places the tooltip at the control's width to the right of the picture and 2
                // pixels above it, for 20 seconds.
                m_oToolTip.Show(m_sToolTip, pbImage, this.Width, -2, 20000);
            }
        }
    }
}
