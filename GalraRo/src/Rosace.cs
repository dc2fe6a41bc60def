/*
 * Turns mouse presses on a fixed 128x176 image into relative PTZ commands. A press is hit-tested
 * against ten hard-coded rectangles, giving zone 0 to 9. The matching highlighted image is shown
 * and PtzStart carries the zone. A release restores the idle image and raises PtzStop. While
 * disabled, the disabled image is shown and no events are raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    public partial class Rosace : UserControl
    {
        //!!!Keep this in sync with Bullseye.cs
        #region Events
        /// <summary>
        /// Start relative pan/tilt/zoom:
        /// InfoValue = zone index
        /// 0: up, then clockwise to 7: up-left, 8: zoom in, 9: zoom out
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(DorrezoPublicDelegates.SimpleEventArgs e) {
            if (PtzStart != null) 
                PtzStart(this, e); 
        }

        /// <summary>
        /// Stop any relative pan/tilt motion
        /// </summary>
        public event EventHandler PtzStop;
        protected virtual void OnPtzStop(EventArgs e) {
            if (PtzStop != null) 
                PtzStop(this, e); 
        }
        #endregion

        /// <summary>
        /// Mirrors Enabled, updated in Rosace_EnabledChanged, and gates both mouse handlers.
        /// </summary>
        private bool m_bEnabled = true;

        public Rosace()
        {
            InitializeComponent();
        }

        private void Rosace_Load(object sender, EventArgs e)
        {
            UpdateVisibility();
        }

        private void Rosace_MouseDown(object sender, MouseEventArgs e)
        {
            if (!m_bEnabled)
                return;

            int nZone = GetZoneIndex(e.X, e.Y);
            if (nZone != -1)
            {
                // Image indexes 0 and 1 are the idle and disabled images, so the zone is shifted
                // by 2. Zone 0 maps to index 2, the up image, and zone 9 maps to index 11, the
                // zoom-out image.
                BackgroundImage = imageList1.Images[nZone + 2];

                DorrezoPublicDelegates.SimpleEventArgs pArg =
                    new DorrezoPublicDelegates.SimpleEventArgs(nZone, 0);
                OnPtzStart(pArg);
            }
            else
            {
                // A press outside every zone raises no PtzStart, but the following MouseUp still
                // raises PtzStop.
                BackgroundImage = imageList1.Images[0];
            }
        }

        private void Rosace_MouseUp(object sender, MouseEventArgs e)
        {
            // The image is reset before the enabled check, so a release always clears any
            // highlight.
            UpdateVisibility();

            if (!m_bEnabled)
                return;

            OnPtzStop(new EventArgs());
        }

        /// <summary>
        /// Does proper math to detect which area of rosace is clicked
        /// </summary>
        private int GetZoneIndex(int X, int Y)
        {
            // Rectangles are tested in order and the first match wins. Contains excludes the right
            // edge, so the point (75, 20) lies in zone 0 (x 47 to 75) and also in zone 1, and it
            // returns 0. The coordinates assume the fixed control size, with no autoscaling.
            if (new Rectangle(47, 5, 29, 36).Contains(X, Y))
                return 0;
            if (new Rectangle(75, 12, 36, 34).Contains(X, Y))
                return 1;
            if (new Rectangle(85, 45, 33, 30).Contains(X, Y))
                return 2;
            if (new Rectangle(75, 74, 36, 34).Contains(X, Y))
                return 3;
            if (new Rectangle(48, 80, 29, 36).Contains(X, Y))
                return 4;
            if (new Rectangle(13, 73, 36, 34).Contains(X, Y))
                return 5;
            if (new Rectangle(6, 45, 33, 30).Contains(X, Y))
                return 6;
            if (new Rectangle(11, 12, 36, 34).Contains(X, Y))
                return 7;
            if (new Rectangle(65, 133, 28, 32).Contains(X, Y))
                return 8;
            if (new Rectangle(28, 134, 33, 32).Contains(X, Y))
                return 9;
    
            return -1; // none
        }

        private void Rosace_EnabledChanged(object sender, EventArgs e)
        {
            m_bEnabled = Enabled;
            UpdateVisibility();
        }

        private void UpdateVisibility() {
            if (m_bEnabled)
                BackgroundImage = imageList1.Images[0];
            else
                BackgroundImage = imageList1.Images[1];
        }
    }
}
