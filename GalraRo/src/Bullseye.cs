/*
 * A fixed 128 by 126 pixel control that turns a mouse click on a bullseye image into absolute pan
 * and tilt angles and shows the current aim as a small marker. Bullseye_MouseDown converts the
 * click to pan in degrees (0 at the top) and tilt from 0 to 90. It passes them to SetPosition,
 * which stores them and moves the marker, and then raises PtzAbsolutePositionning. The stored pair
 * lets Bullseye_EnabledChanged place the marker again after the control is re-enabled, while
 * EnableControls swaps the marker for the disabled picture.
 */
namespace GalraRo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Bullseye : UserControl
    {
        #region Event declaration
        public event DorrezoPublicDelegates.SimpleEventHandler PtzAbsolutePositionning;

        /// <summary>
        /// Raises the event only when a handler is attached, passing this control as sender.
        /// </summary>
        protected virtual void OnPtzAbsolutePositionning(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (this.PtzAbsolutePositionning != null)
            { this.PtzAbsolutePositionning(this, e); }
        }
        #endregion

        //========================
        public Bullseye()
        {
            InitializeComponent();
        }

        //========================
        private void Bullseye_Load(object sender, EventArgs e)
        {
            // Moves the disabled picture from its design-time position (31, 42) to the top-left
            // corner so that it covers the bullseye when shown.
            this.pictureDisabled.Location = new System.Drawing.Point(-1, -1);
            EnableControls();
        }

        //========================
        public Size GetRealSize()
        {
            // Matches the fixed MinimumSize and MaximumSize set on the control.
            return (new Size(128, 126));
        }

        //========================
        private void EnableControls()
        {
            bool bEnabled = Enabled;

            // Exactly one of the disabled picture and the marker is visible at a time.
            this.pictureDisabled.Visible = !bEnabled;
            this.HerePos.Visible = bEnabled;
        }


        //========================
        private void Bullseye_MouseDown(object sender, MouseEventArgs e)
        {
            int nX = e.X;
            int nY = e.Y;

            if (this.Enabled == false)
            {
                return;
            }
            // After the 6-pixel offset the bullseye center is at (56, 56), and 56 pixels stand for
            // 90 degrees.
            nX -= 6;
            nY -= 6;

            // Both divisions run on ints before the result becomes a double, so results are
            // truncated toward zero; for example nX 60 gives 90 * 4 / 56 = 6, not 6.43.
            double fPan = 90 * (nX - 56) / 56;
            double fTilt = 90 * nY / 56;
            // Flips the vertical axis: the top edge gives 90 and the center gives 0.
            fTilt = 90 - fTilt;
            //Calculating Tilt
            double x1, x2;
            x1 = fPan * fPan;
            x2 = fTilt * fTilt;
            double x3 = x1 + x2;
            double temp = (System.Math.Sqrt(x3));
            // Distance from the center becomes tilt, so the center gives 90 and a point 90 degrees
            // out gives 0; clicks beyond that ring are clamped to 0.
            double temp_tilt = 90 - temp;
            if (temp_tilt < 0)
            {
                temp_tilt = 0;
            }
            else if (temp_tilt > 90)
            {
                temp_tilt = 90;
            }
            //Calculating PAN
            double y, z;
            double fPanTemp;
            if (fPan != 0)
            {
                y = fTilt / fPan;
                // Converts the arctangent from radians to degrees, giving a value between -90 and
                // 90.
                z = (System.Math.Atan((Double)y)) * 57.29564553093965;
                fPanTemp = z;
            }
            else
            {
                fPanTemp = 90;
            }

            // The left half adds 90 and the right half adds 270, so pan runs counterclockwise from
            // 0 at the top; for example the right edge (nX 112, nY 56) gives 270 + 0 = 270.
            if ((nX < 56) && (nY <= 56))
            {
                fPanTemp = 90 + fPanTemp;
            }
            else if ((nX <= 56) && (nY >= 56))
            {
                fPanTemp = 90 + fPanTemp;
            }
            else if ((nX > 56) && (nY >= 56))
            {
                fPanTemp = 270 + fPanTemp;
            }
            else
            {
                fPanTemp = 270 + fPanTemp;
            }
            
            // A click straight above the center falls to the last branch as 270 + 90 = 360 and
            // wraps to 0.
            if (fPanTemp >= 360)
            {
                fPanTemp = 0;
            }
            long lngPan = Convert.ToInt32((System.Math.Round((Double)(fPanTemp))));
            long lngTilt = Convert.ToInt32(System.Math.Round(temp_tilt));
            // The marker is placed from the rounded angles rather than the raw click.
            SetPosition(lngPan, lngTilt);
            DorrezoPublicDelegates.SimpleEventArgs e1 = new DorrezoPublicDelegates.SimpleEventArgs(lngPan, lngTilt);
            OnPtzAbsolutePositionning(e1);
        }

        //==========================================================================================
        private long m_nPan;
        private long m_nTilt;
        /// <summary>
        /// Keeps the angles for Bullseye_EnabledChanged and moves the marker.
        /// </summary>
        public void SetPosition(long nPan, long nTilt)
        {
            m_nPan = nPan;
            m_nTilt = nTilt;
            SetHerePosition(nPan, nTilt);
        }

        //========================
        private void SetHerePosition(long nPan, long nTilt)
        {
            try
            {
                // While the control is disabled the marker is not moved; Bullseye_EnabledChanged
                // applies the stored angles again.
                if (this.Enabled == false)
                {
                    return;
                }
                // Inverts tilt into a radius: tilt 90 sits at the center and tilt 0 on the
                // 56-pixel rim.
                nTilt = 90 - nTilt;
                double fRadius;
                double fAngle;
                double dblAngle;
                double dblRadius;
                double dblTilt = Convert.ToDouble(nTilt);
                fRadius = dblTilt;
                dblRadius = Convert.ToDouble(56);

                fRadius = Convert.ToDouble((dblTilt * Convert.ToDouble(56)) / Convert.ToDouble(90));

                // Degrees-to-radians factor.
                dblRadius = Convert.ToDouble(0.01745333333333333350);

                fAngle = Convert.ToDouble(nPan);

                dblAngle = Convert.ToDouble(fAngle * dblRadius);

                double fTiltX = Convert.ToDouble(System.Math.Sin((Double)dblAngle) * (fRadius));

                double fTiltY = Convert.ToDouble(System.Math.Cos((Double)dblAngle) * (fRadius));

                // Example: pan 270 and tilt 0 give radius 56, sin -1 and cos about 0, so nPosX is
                // 112 and nPosY is 56.
                long nPosX = 56 - Convert.ToInt32(System.Math.Round((Double)(fTiltX)));
                long nPosY = 56 - Convert.ToInt32(System.Math.Round((Double)(fTiltY)));
                HerePos.Visible = false;
                // Subtracting 3 centers the 6-pixel marker and adding 6 undoes the click offset;
                // the example gives Left 115 and Top 59, which centers the marker on (118, 62),
                // the click that produced those angles.
                HerePos.Left = (Int32)(nPosX - (6 / 2) + 6);
                HerePos.Top = (Int32)(nPosY - (6 / 2) + 6);
                HerePos.Visible = true;
                HerePos.Refresh();
            }
            catch
            {

            }
        }

        //========================
        private void Bullseye_EnabledChanged(object sender, EventArgs e)
        {
            // Repositions the marker first, then toggles the visibility of the marker and the
            // disabled picture.
            SetHerePosition(m_nPan, m_nTilt);
            EnableControls();
        }
    }
}
