/*
 * Shows a horizontal row of numbered push buttons, one per camera, and raises ButtonCamera with
 * the chosen zero-based index, or -1 when a button is released. SelectCameraCount builds the
 * buttons through the nested BtnArray and places them side by side in panel1. EnableControls then
 * compares their total width with the control width. When they don't fit, it shows the arrow
 * buttons and slides panel1 left or right one button per step. Per-button lock, disable and type
 * flags are kept in CustomInt1, CustomInt3 and CustomInt2, and UpdateFooterIcon turns them into an
 * icon and an enabled state. Layout work waits until Load has run.
 */
using DorrezoButtonV03 = GalraRo.VstButtonV03;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    public class CameraSelector : UserControl
    {
        public CameraSelector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Kept equal to MyControlArray.Count by SelectCameraCount; EnableUnselect loops over this
        /// many buttons.
        /// </summary>
        private int m_nCameraCount = 0;
        private bool m_bUnselectable = false;
        /// <summary>
        /// Set only at the end of Load; until then EnableControls does nothing and SelectCamera
        /// skips scrolling.
        /// </summary>
        private bool m_bLoaded = false;
        /// <summary>
        /// Zero-based scroll position: slide k puts button k at the left edge of the visible
        /// window, so each slide shifts by one button width plus the 1-pixel gap.
        /// </summary>
        private int m_nSlideNo = 0;
        public event ButtonCameraHandler ButtonCamera;

        protected virtual void OnButtonCamera(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (ButtonCamera != null)
            {
                ButtonCamera(this, e);
            }
        }

        /// <summary>
        /// BtnArray passes the zero-based index in nParam1. A release turns it into -1, which
        /// callers see as no camera selected.
        /// </summary>
        private void CameraButtonClick(object sender, DorrezoPublicDelegates.ButtonEventArgs e)
        {
            int nIndex = (int)e.nParam1;
            if (!e.bPushed)
            {
                nIndex = -1;
            }
            PerformButtonClicked(nIndex);
        }

        private BtnArray MyControlArray = new BtnArray();
        /// <summary>
        /// Zero-based index of the pushed button, or -1 for none; it may point past the last button
        /// after the count shrinks, and GetButtonFromIndex then yields null.
        /// </summary>
        private int m_nCurrentButton = -1;
        /// <summary>
        /// Number of scroll positions; 1 when every button fits.
        /// </summary>
        private int m_nSlideCount = 1;

        private void CameraSelector_Load(object sender, EventArgs e)
        {
            // The template stays hidden inside panel1 and serves only as the size source for the
            // real buttons.
            this.btnTemplate.Visible = false;

            MyControlArray.ButtonClick += new BtnArray.ButtonClickHandler(CameraButtonClick);

            btnLeft.Top = 0;
            btnRight.Top = 0;

            btnLeft.Left = 0;
            panelRight.Top = 0;
            // Gives the designer surface 16 sample buttons to lay out.
            if (this.DesignMode)
            {
                SelectCameraCount(16);
            }

            // panel1 slides under the arrows, so the arrow controls must be drawn above it.
            btnLeft.BringToFront();
            btnRight.BringToFront();
            panelRight.BringToFront();
            
            btnLeft.EnablePressureMode(true);
            btnRight.EnablePressureMode(true);
            m_bLoaded = true;
            // Runs the layout that earlier calls skipped because m_bLoaded was still false.
            EnableControls();
        }

        /// <summary>
        /// Decides whether the arrows are needed and recomputes slide count and position. Example
        /// with a 37-wide template and 27-wide arrows: 10 buttons need 380; in a 300-wide control
        /// show_width is 244, 6 buttons fit, panelRight sits at 28+228=256, and there are 10-6+1=5
        /// slides.
        /// </summary>
        private void EnableControls()
        {
            if (!m_bLoaded)
            {
                return;
            }

            int no = MyControlArray.Count;
            int need_width = 0;

            if (no > 0)
            {
                need_width = (btnTemplate.Width + 1) * no;
            }

            int panel_width = this.Width;
            bool use_arrows = panel_width < need_width;

            // Everything fits: panel1 fills the control and the scroll state is reset.
            if (!use_arrows)
            {
                panel1.Left = 0;
                panel1.Size = this.Size;
                m_nSlideCount = 1;
                m_nSlideNo = 0;
            }
            else
            {
                int show_width = panel_width - btnLeft.Width - btnRight.Width - 2;
                if (show_width < 0)
                {
                    show_width = 0;
                }

                // panel1 always holds every button; only its Left changes when scrolling.
                panel1.Width = need_width; // fit all buttons

                int buttons_fit = show_width / (btnTemplate.Width + 1);

                // Puts the right arrow just past the last fully visible button, after the left
                // arrow and its 1-pixel gap.
                panelRight.Left = btnLeft.Width + 1 + (btnTemplate.Width + 1) * buttons_fit;

                m_nSlideCount = no - buttons_fit + 1;
                if (m_nSlideCount < 1)
                {
                    m_nSlideCount = 1;
                }

                // After a resize gives more slides or fewer, the current slide is clamped into
                // range before re-scrolling.
                if (m_nSlideNo >= m_nSlideCount)
                {
                    m_nSlideNo = m_nSlideCount - 1;
                }
                
                if (m_nSlideNo < 0)
                {
                    m_nSlideNo = 0;
                }

                
                // Re-scrolls so the selected camera stays in view; with no selection (-1) this
                // goes to slide 0.
                MoveSlideTo(m_nCurrentButton);
            }

            btnLeft.Visible = use_arrows;
            btnRight.Visible = use_arrows;
            panelRight.Visible = use_arrows;

            EnableSlideButtons();
        }

        /// <summary>
        /// Right edge of the right arrow in this control's coordinates; it is computed the same way
        /// whether or not the arrows are shown.
        /// </summary>
        public int GetLastVisibleBtnRightPos()
        {
            return panelRight.Left + btnRight.Left + btnRight.Width;
        }

        private void EnableSlideButtons()
        {
            this.btnLeft.Enabled = m_nSlideNo > 0;
            this.btnRight.Enabled = m_nSlideNo < (m_nSlideCount - 1);
        }

        /// <summary>
        /// Selects a camera in code: it pushes the button and scrolls it into view, but unlike a
        /// click it raises no ButtonCamera event. Passing -1 or an out-of-range index just clears
        /// the visible selection.
        /// </summary>
        public void SelectCamera(int nIndex)
        {
            DorrezoButtonV03 btn = null;

            if (m_nCurrentButton != -1)
            {
                btn = GetButtonFromIndex(m_nCurrentButton);
                if (btn != null)
                {
                    btn.Pushed = false;
                }
            }

            m_nCurrentButton = nIndex;
            btn = GetButtonFromIndex(m_nCurrentButton);
            if (btn != null)
            {
                btn.Pushed = true;
            }

            if (m_bLoaded)
            {
                MoveSlideTo(m_nCurrentButton);
            }
        }

        public int GetSelectedCamera()
        {
            return m_nCurrentButton;
        }

        /// <summary>
        /// Also stored for buttons created later, since SelectCameraCount copies m_bUnselectable
        /// into each new button.
        /// </summary>
        public void EnableUnselect(bool bUnselectable)
        {
            m_bUnselectable = bUnselectable;

            for (int n = 0; n < m_nCameraCount; n++)
            {
                GetButtonFromIndex(n).Unpushable = m_bUnselectable;
            }
        }

        /// <summary>
        /// Lock (CustomInt1 == 1) wins over the type icon and shows the lock image. Otherwise type
        /// 1 and 2 pick their icons and any other type clears it. A button stays enabled only if it
        /// is neither locked nor disabled (CustomInt3 == 1).
        /// </summary>
        private void UpdateFooterIcon(DorrezoButtonV03 oBtn)
        {
            bool lockedDS = oBtn.CustomInt1 == 1;
            bool disabled = oBtn.CustomInt3 == 1;

            if (lockedDS)
            {
                oBtn.FooterIcon = GalraRo.Properties.Resources.CamBtnLockDisabled;
            }
            else
            {
                int type = oBtn.CustomInt2;

                if (type == 1)
                {
                    oBtn.FooterIcon = GalraRo.Properties.Resources.CamBtnPtz;
                }
                else if (type == 2)
                {
                    oBtn.FooterIcon = GalraRo.Properties.Resources.CamBtnFixed;
                }
                else
                {
                    oBtn.FooterIcon = null;
                }
            }

            oBtn.Enabled = !lockedDS && !disabled;
        }

        public void LockCamera(int nIndex, bool bLocked)
        {
            DorrezoButtonV03 btn = GetButtonFromIndex(nIndex);
            if (btn != null)
            {
                if (bLocked)
                {
                    btn.CustomInt1 = 1;
                }
                else
                {
                    btn.CustomInt1 = 0;
                }
                UpdateFooterIcon(btn);
            }
        }

        public void EnableCamera(int nIndex, bool bEnable)
        {
            DorrezoButtonV03 btn = GetButtonFromIndex(nIndex);
            if (btn != null)
            {
                if (bEnable)
                {
                    btn.CustomInt3 = 0;
                }
                else
                {
                    btn.CustomInt3 = 1;
                }
                UpdateFooterIcon(btn);
            }
        }

        public void SetCameraType(int nIndex, int nType)
        {
            DorrezoButtonV03 btn = GetButtonFromIndex(nIndex);
            if (btn != null)
            {
                btn.CustomInt2 = nType;
                UpdateFooterIcon(btn);
            }
        }

        /// <summary>
        /// Returns 0 for an index with no button, the same value as a button whose type was never
        /// set.
        /// </summary>
        public int GetCameraType(int nIndex)
        {
            DorrezoButtonV03 btn = GetButtonFromIndex(nIndex);
            if (btn != null)
            {
                return btn.CustomInt2;
            }
            return 0;
        }

        /// <summary>
        /// Grows or shrinks the button list to nCount, clamped to 1..256. New buttons are placed at
        /// n*(width+1), labelled n+1 and inherit the current unselect setting. Existing buttons
        /// keep their flags and selection.
        /// </summary>
        public void SelectCameraCount(int nCount)
        {
            if (nCount > 256)
            {
                nCount = 256;
            }
            
            if (nCount < 1)
            {
                nCount = 1;
            }

            int nDoAddCount = 0;
            int nDoRemoveCount = 0;
            int nBeforeCount = MyControlArray.Count;

            if (nCount > nBeforeCount)
            {
                nDoAddCount = nCount - nBeforeCount;
                for (int x = 0; x < nDoAddCount; x++)
                {
                    // CreateNew only adds to the list; the button is hosted in panel1 by AddNew in
                    // the loop below.
                    MyControlArray.CreateNew();                    
                }
            }
            else if (nCount < nBeforeCount)
            {
                nDoRemoveCount = nBeforeCount - nCount;
                for (int x = 0; x < nDoRemoveCount; x++)
                {
                    // Removes from both panel1 and the list, so no orphaned control remains on
                    // screen.
                    MyControlArray.RemoveLast(panel1);
                }
            }

            if (nDoAddCount > 0)
            {
                int nStartAt = nCount - nDoAddCount;
                for (int n = nStartAt; n < nCount; n++)
                {
                    MyControlArray.AddNew(n, panel1);
                    MyControlArray[n].Text = (n + 1).ToString();
                    MyControlArray[n].Size = btnTemplate.Size;
                    MyControlArray[n].Location = new Point(n * (btnTemplate.Width + 1), 0);
                    MyControlArray[n].PushMode = true;
                    MyControlArray[n].Unpushable = m_bUnselectable;
                    MyControlArray[n].Update();
                }
            }

            m_nCameraCount = nCount;
            EnableControls();
        }

        /// <summary>
        /// Unpushes the previous button before recording the new index, so only one button stays
        /// pushed. Unlike SelectCamera it does not scroll.
        /// </summary>
        private void PerformButtonClicked(int nIndex)
        {
            if (m_nCurrentButton != -1)
            {
                DorrezoButtonV03 oc = GetButtonFromIndex(m_nCurrentButton);
                if (oc != null)
                {
                    oc.Pushed = false;
                }
            }

            m_nCurrentButton = nIndex;

            DorrezoPublicDelegates.SimpleEventArgs ev = new DorrezoPublicDelegates.SimpleEventArgs(nIndex, 0);
            OnButtonCamera(ev);
        }

        private DorrezoButtonV03 GetButtonFromIndex(int nIndex)
        {
            DorrezoButtonV03 vb = null;
            if (nIndex >= 0 && nIndex < MyControlArray.Count)
            {
                vb = MyControlArray[nIndex];
            }
            return vb;
        }

        private void CameraSelector_Resize(object sender, EventArgs e)
        {
            EnableControls();
        }

        /// <summary>
        /// Both arrow handlers only step the slide number within 0..m_nSlideCount-1; MoveSlide does
        /// the positioning and refreshes the arrow enabled states.
        /// </summary>
        private void btnLeft_ButtonClick(object sender, DorrezoPublicDelegates.ButtonEventArgs e)
        {
            m_nSlideNo--;
            if (m_nSlideNo <= 0)
            {
                m_nSlideNo = 0;
            }
            MoveSlide();
        }

        private void btnRight_ButtonClick(object sender, DorrezoPublicDelegates.ButtonEventArgs e)
        {
            m_nSlideNo++;
            if (m_nSlideNo >= m_nSlideCount)
            {
                m_nSlideNo = m_nSlideCount - 1;
            }
            MoveSlide();
        }

        /// <summary>
        /// Three placements: no scrolling puts panel1 at 0; the last slide aligns panel1's right
        /// edge with panelRight.Left; any other slide puts button m_nSlideNo just right of the left
        /// arrow. Example: 28 - 2*38 = -48 for slide 2 with a 37-wide template.
        /// </summary>
        private void MoveSlide()
        {
            if (m_nSlideNo == 0 && m_nSlideCount <= 1)
            {
                this.panel1.Left = 0;
            }
            else if (m_nSlideNo == (m_nSlideCount - 1) && m_nSlideCount > 1)
            {
                // move to the last page.
                int last_btn_pos = this.panelRight.Left;
                this.panel1.Left = last_btn_pos - this.panel1.Width;
            }
            else
            {
                int offset_per_page = btnLeft.Width + 1;
                offset_per_page -= m_nSlideNo  * (btnTemplate.Width + 1);
                this.panel1.Left = offset_per_page;
            }
            EnableSlideButtons();
        }

        /// <summary>
        /// When the camera is outside the visible window of how_many_btns buttons, the slide
        /// changes so the camera becomes the rightmost visible one, clamped to valid slides.
        /// Example: 6 visible, 5 slides, camera 8 gives slide 3, showing 3..8.
        /// </summary>
        private void MoveSlideTo(int nCamNo)
        {
            if (m_nSlideCount <= 1)
            {
                m_nSlideNo = 0;
            }
            else
            {
                int how_many_btns = MyControlArray.Count - m_nSlideCount + 1; // 5-2+1 = 4
                int curr_slide_start_no = m_nSlideNo; // 0
                int curr_slide_end_no = curr_slide_start_no + how_many_btns - 1; // 0+4-1=3
                if (nCamNo < curr_slide_start_no || nCamNo > curr_slide_end_no)
                {
                    int newSlideNo = nCamNo - how_many_btns + 1;
                    if (newSlideNo < 0)
                    {
                        newSlideNo = 0;
                    }
                    if (newSlideNo >= m_nSlideCount)
                    {
                        newSlideNo = m_nSlideCount - 1;
                    }

                    m_nSlideNo = newSlideNo;
                }
            }
            MoveSlide();
        }

        public delegate void ButtonCameraHandler(object sender, DorrezoPublicDelegates.SimpleEventArgs e);

        private System.ComponentModel.IContainer components;

        private DorrezoButtonV03 btnTemplate;
        private DorrezoButtonV03 btnLeft;
        private DorrezoButtonV03 btnRight;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelRight;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer

        /// <summary>
        /// btnTemplate's Size set here is the button size and spacing used by SelectCameraCount and
        /// EnableControls; the arrows and panelRight start hidden until EnableControls shows them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraSelector));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.btnRight = new DorrezoButtonV03();
            this.btnTemplate = new DorrezoButtonV03();
            this.btnLeft = new DorrezoButtonV03();
            this.panel1.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnTemplate);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 57);
            this.panel1.TabIndex = 1;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.btnRight);
            this.panelRight.Location = new System.Drawing.Point(117, 109);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(147, 44);
            this.panelRight.TabIndex = 2;
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.btnRight.CustomInt1 = 0;
            this.btnRight.CustomInt2 = 0;
            this.btnRight.CustomInt3 = 0;
            this.btnRight.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRight.FontUseCustom = true;
            this.btnRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnRight.Icon = ((System.Drawing.Icon)(resources.GetObject("btnRight.Icon")));
            this.btnRight.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("btnRight.IconDisabled")));
            this.btnRight.Location = new System.Drawing.Point(0, 0);
            this.btnRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(27, 34);
            this.btnRight.TabIndex = 2;
            this.btnRight.Text = "}";
            this.btnRight.TextFont = new System.Drawing.Font("Wingdings 3", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnRight.Visible = false;
            this.btnRight.ButtonClick += new DorrezoButtonV03.ButtonClickHandler(this.btnRight_ButtonClick);
            // 
            // btnTemplate
            // 
            this.btnTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.btnTemplate.CustomInt1 = 0;
            this.btnTemplate.CustomInt2 = 0;
            this.btnTemplate.CustomInt3 = 0;
            this.btnTemplate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTemplate.FontUseCustom = false;
            this.btnTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnTemplate.Location = new System.Drawing.Point(0, 0);
            this.btnTemplate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(37, 34);
            this.btnTemplate.TabIndex = 0;
            this.btnTemplate.Text = "1";
            this.btnTemplate.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.btnLeft.CustomInt1 = 0;
            this.btnLeft.CustomInt2 = 0;
            this.btnLeft.CustomInt3 = 0;
            this.btnLeft.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeft.FontUseCustom = true;
            this.btnLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnLeft.Icon = ((System.Drawing.Icon)(resources.GetObject("btnLeft.Icon")));
            this.btnLeft.IconDisabled = ((System.Drawing.Icon)(resources.GetObject("btnLeft.IconDisabled")));
            this.btnLeft.Location = new System.Drawing.Point(3, 110);
            this.btnLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(27, 34);
            this.btnLeft.TabIndex = 0;
            this.btnLeft.Text = "|";
            this.btnLeft.TextFont = new System.Drawing.Font("Wingdings 3", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnLeft.Visible = false;
            this.btnLeft.ButtonClick += new DorrezoButtonV03.ButtonClickHandler(this.btnLeft_ButtonClick);
            // 
            // CameraSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnLeft);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CameraSelector";
            this.Size = new System.Drawing.Size(999, 281);
            this.Load += new System.EventHandler(this.CameraSelector_Load);
            this.Resize += new System.EventHandler(this.CameraSelector_Resize);
            this.panel1.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Owns the camera buttons in index order and turns each button's click into a ButtonClick
        /// carrying the button's zero-based index.
        /// </summary>
        public class BtnArray : CollectionBase
        {
            public delegate void ButtonClickHandler(object sender, DorrezoPublicDelegates.ButtonEventArgs e);
            public event ButtonClickHandler ButtonClick;

            private void OnButtonClick(DorrezoPublicDelegates.ButtonEventArgs e)
            {
                if (ButtonClick != null)
                {
                    ButtonClick(this, e);
                }
            }

            public BtnArray()
            {
            }

            /// <summary>
            /// Tag is set after the add, so it holds the 1-based position; returns the zero-based
            /// index of the new button.
            /// </summary>
            public int CreateNew()
            {
                DorrezoButtonV03 aBtn = new DorrezoButtonV03();
                List.Add(aBtn);
                aBtn.Tag = Count;
                aBtn.ButtonClick +=new DorrezoButtonV03.ButtonClickHandler(SingleButtonClickHandler);
                return Count - 1;
            }

            private void SingleButtonClickHandler(object sender, DorrezoPublicDelegates.ButtonEventArgs e)
            {
                // Converts the 1-based Tag back to the zero-based index; this stays right only
                // because buttons are removed from the end.
                int nClickedIndex = (int)((DorrezoButtonV03)sender).Tag;
                DorrezoPublicDelegates.ButtonEventArgs ev = new DorrezoPublicDelegates.ButtonEventArgs(nClickedIndex - 1, 0, e.bPushed);
                OnButtonClick(ev);
            }

            /// <summary>
            /// Hosts an already created button in oHost; returns false without hosting anything for
            /// an index outside the list.
            /// </summary>
            public bool AddNew(int nIndex, Panel oHost)
            {
                if (nIndex < 0 || nIndex >= Count)
                {
                    return false;
                }

                DorrezoButtonV03 aBtn = (DorrezoButtonV03)List[nIndex];
      
                oHost.Controls.Add(aBtn);
                return true;
            }

            /// <summary>
            /// Does nothing when the list is empty; the control is removed from the host before it
            /// leaves the list so this[Count-1] still finds it.
            /// </summary>
            public void RemoveLast(Panel oHost)
            {
                if (Count > 0)
                {
                    oHost.Controls.Remove(this[Count-1]);
                    List.RemoveAt(Count-1);
                }
            }

            public DorrezoButtonV03 this[int Index]
            {
                get { return (DorrezoButtonV03)List[Index]; }
            }
        }
    }
}
