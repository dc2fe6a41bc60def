using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace GalraRo
{
    /// <summary>
    /// Provides a combobox with icon list support and optional read-only property.
    /// </summary>
    class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// WM_PAINT message to use with P/Invoke calls.
        /// </summary>
        public const int WM_PAINT = 0x000F;
        /// <summary>
        /// SimpleEventHandler to deal with combobox events.
        /// </summary>
        private VstPublicDelegates.SimpleEventHandler m_comboClick;
        /// <summary>
        /// Gets or sets the event handler for the ComboClick event.
        /// </summary>
        public event VstPublicDelegates.SimpleEventHandler ComboClick
        {
            add
            {
                // Lock-free add: read the current delegate, build the combined list, and publish
                // it only if no other thread changed the field meanwhile; otherwise retry with the
                // value CompareExchange returned.
                VstPublicDelegates.SimpleEventHandler dm = m_comboClick;
                VstPublicDelegates.SimpleEventHandler dmprev;
                do
                {
                    dmprev = dm;
                    VstPublicDelegates.SimpleEventHandler dmsum =
                        (VstPublicDelegates.SimpleEventHandler)Delegate.Combine(dmprev, value);
                    // CompareExchange returns the field's value before the swap, so equality with
                    // dmprev means the swap took effect and the loop ends.
                    dm = System.Threading.Interlocked.CompareExchange(ref m_comboClick, dmsum, dmprev);
                }
                while ((object)dm != (object)dmprev);
            }
            remove
            {
                VstPublicDelegates.SimpleEventHandler dm = m_comboClick;
                VstPublicDelegates.SimpleEventHandler dmprev;
                do
                {
                    dmprev = dm;
                    // Delegate.Remove returns null when the last handler is removed, leaving the
                    // field null so OnComboClick raises nothing.
                    VstPublicDelegates.SimpleEventHandler dmremove =
                        (VstPublicDelegates.SimpleEventHandler)
                           Delegate.Remove(dmprev, value);
                    dm = System.Threading.Interlocked.CompareExchange(ref m_comboClick, dmremove, dmprev);
                }
                while ((object)dm != (object)dmprev);
            }


        }
        /// <summary>
        /// Performs actions to call the ComboClick event.
        /// </summary>
        /// <param name="e">The SimpleEventArgs to pass to the event.</param>
        protected virtual void OnComboClick(VstPublicDelegates.SimpleEventArgs e)
        {
            // The field is read twice here, so a concurrent remove of the last handler between the
            // check and the call could leave a null to invoke.
            if (m_comboClick != null)
            {
                m_comboClick(this, e);
            }
        }

        /// <summary>
        /// The amount of space, in pixels, dedicated to the dropdown button portion of the combo.
        /// </summary>
        public int m_nDropDownButtonWidth = 10;

        /// <summary>
        /// The height, in pixels, of the combobox control.
        /// </summary>
        public int m_nComboHeight = 10;

        /// <summary>
        /// Initializes a new instance of the ComboBoxEx class.
        /// </summary>
        public ComboBoxEx()
            : base()
        {
            // Owner-draw fixed is what makes the system call OnDrawItem for every entry, so the
            // icons and custom text drawing depend on it.
            DrawMode = DrawMode.OwnerDrawFixed;
            UpdateSizes();
        }

        /// <summary>
        /// Performs actions when the control's font has changed.
        /// </summary>
        /// <param name="e">The event args passed by the system.</param>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateSizes();
        }

        /// <summary>
        /// Performs actions when the control's visibility has changed.
        /// </summary>
        /// <param name="e">The event args passed by the system.</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            UpdateSizes();
        }

        /// <summary>
        /// Updates the private sizes for the drop down button and the combo height.
        /// </summary>
        private void UpdateSizes()
        {

            // Measured on a separate temporary combo box, so the width does not depend on this
            // control's own state.
            m_nDropDownButtonWidth = GalraRo.ComboBoxEx.ComboInfoHelper.GetComboDropDownWidth();
            // Reading Handle forces the native window to be created if it does not exist yet,
            // including when called from the constructor. The 4 pixels are taken off the button
            // height plus one, so a 21-pixel-high button gives 22 - 4 = 18.
            m_nComboHeight = GalraRo.ComboBoxEx.ComboInfoHelper.GetComboHeight(this.Handle) - 4;
        }

        /// <summary>
        /// Handles Window Procedure messages.
        /// </summary>
        /// <param name="m">The Message from the Message Loop to process.</param>
        protected override void WndProc(ref Message m)
        {
            // While read-only, left clicks, double clicks and key-downs are swallowed before the
            // base class sees them, so the list never opens and the selection cannot change from
            // input.
            if (m_bReadOnly)
            {
                if (m.Msg == 0x201 || m.Msg == 0x203)//Left Button Down/Double Click
                {
                    return;
                }
                else if (m.Msg == 0x100)//Keyboard keypress
                {
                    return;
                }
            }
            // Left clicks are never passed to the base class even when editable; they are turned
            // into a ComboClick notification with zero arguments, so any opening of the list is
            // left to the handler.
            if (m.Msg == 0x201 || m.Msg == 0x203)
            {//Left Button Down/Double Click
                VstPublicDelegates.SimpleEventArgs ea = new VstPublicDelegates.SimpleEventArgs(0,0);
                OnComboClick(ea);
                return;
            }
            base.WndProc(ref m);
        }

        [DllImport("user32")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);


        private bool m_bReadOnly = false;
        /// <summary>
        /// Gets or sets whether the combo box should be readonly.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return m_bReadOnly;
            }
            set
            {
                m_bReadOnly = value;
            }
        }
        /// <summary>
        /// The ImageList that holds the icons for the ListItems of the ComboBoxEx.
        /// </summary>
        private ImageList imageList = null;
        /// <summary>
        /// Gets or sets the ImageList that holds the icons for the ListItems of the ComboBoxEx.
        /// </summary>
        public ImageList ImageList
        {
            get
            {
                return imageList;
            }
            set
            {
                imageList = value;
            }
        }

        /// <summary>
        /// Overriden. Handles the drawing of ListItems in a ComboBoxEx.
        /// </summary>
        /// <param name="ea">The event args generated by the system.</param>
        protected override void OnDrawItem(DrawItemEventArgs ea)
        {
            // Read-only entries skip the highlight background and focus rectangle, so selection is
            // not shown.
            if (!m_bReadOnly)
            {
                ea.DrawBackground();
                ea.DrawFocusRectangle();
            }
            ComboBoxExItem item;
            Size sz = new Size(0, 0);
            // With no image list the icon size stays 0 by 0, so the text offset collapses to the
            // small left margin.
            if (imageList != null)
            {
                sz = imageList.ImageSize;
            }
            Rectangle rcBounds = ea.Bounds;
            try
            {
                // Index -1 (the edit portion with no selection) or an entry that is not a
                // ComboBoxExItem throws here and falls through to the plain-text drawing below.
                item = (ComboBoxExItem)Items[ea.Index];
                if (item.ImageIndex != -1)
                {
                    // Centres the icon vertically; an icon taller than the row would give a
                    // negative offset, which is clamped to the row top.
                    int nTop = (rcBounds.Height - sz.Height) / 2;
                    if (nTop < 0)
                    {
                        nTop = 0;
                    }
                    int nLeft = 2;
                    imageList.Draw(ea.Graphics, rcBounds.Left + nLeft, rcBounds.Top + nTop, item.ImageIndex);
                    // Text starts after the icon plus a margin on each side, so a 16-pixel icon
                    // puts it 20 pixels from the row's left edge.
                    ea.Graphics.DrawString(item.Text, ea.Font, new SolidBrush(ea.ForeColor), rcBounds.Left + sz.Width + nLeft * 2, rcBounds.Top);
                }
                else
                {
                    ea.Graphics.DrawString(item.Text, ea.Font, new SolidBrush(ea.ForeColor), rcBounds.Left, rcBounds.Top);
                }
            }
            catch
            {
                if (ea.Index != -1)
                {
                    // Entries of other types are drawn by their ToString text with no icon.
                    ea.Graphics.DrawString(Items[ea.Index].ToString(), ea.Font, new SolidBrush(ea.ForeColor), rcBounds.Left, rcBounds.Top);
                }
                else
                {
                    // Index -1 means there is no entry to draw, so the control's current Text is
                    // drawn instead.
                    ea.Graphics.DrawString(Text, ea.Font, new SolidBrush(ea.ForeColor), rcBounds.Left, rcBounds.Top);
                }
            }
            base.OnDrawItem(ea);
        }

        /// <summary>
        /// Initializes all of the internal components of ComboBoxEx.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Provides code for retrieving combobox dropdown size information. 
        /// </summary>
        internal class ComboInfoHelper
        {
            /// <summary>
            /// Contains size information about the combobox dropdown.
            /// </summary>
            struct ComboBoxInfo
            {
                /// <summary>
                /// Field order and types must follow the native COMBOBOXINFO layout, since the
                /// structure is filled by position across the P/Invoke boundary.
                /// </summary>
                public int cbSize;
                public RECT rcItem;
                public RECT rcButton;
                public int stateButton;
                public IntPtr hwndCombo;
                public IntPtr hwndEdit;
                public IntPtr hwndList;
            }

            /// <summary>
            /// Rectangle points for the combobox' size and location.
            /// </summary>
            struct RECT
            {
                public int Left;
                public int Top;
                public int Right;
                public int Bottom;
            }

            [DllImport("user32")]
            private static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref ComboBoxInfo info);

            /// <summary>
            /// Gets the amount of space, in pixels, dedicated to the dropdown button.
            /// </summary>
            /// <returns>The amounts spaced, in pixels.</returns>
            public static int GetComboDropDownWidth()
            {
                // A throwaway combo gives the system default button width; it is disposed right
                // after so its native window is released.
                ComboBox combo = new ComboBox();
                int nRes = GetComboDropDownWidth(combo.Handle);
                combo.Dispose();
                return nRes;
            }
             /// <summary>
            /// Gets the amount of space, in pixels, dedicated to the dropdown button.
            /// </summary>
            /// <param name="handle">The handle to the combobox to use.</param>
            /// <returns>The amounts spaced, in pixels.</returns>
            public static int GetComboDropDownWidth(IntPtr handle)
            {
                ComboBoxInfo info = new ComboBoxInfo();
                // The native call needs cbSize set to the structure's marshalled size before it
                // will fill in the rest.
                info.cbSize = Marshal.SizeOf(info);
                GetComboBoxInfo(handle, ref info);
                int nWidth = info.rcButton.Right - info.rcButton.Left;
                return nWidth;
            }
            /// <summary>
             /// Gets the height of the combobox dropdown control, in pixels.
             /// </summary>
             /// <returns>The height, in pixels.</returns>
            public static int GetComboHeight()
            {
                ComboBox combo = new ComboBox();
                int nRes = GetComboHeight(combo.Handle);
                combo.Dispose();
                return nRes;
            }
              /// <summary>
            /// Gets the height of the combobox dropdown control, in pixels.
            /// </summary>
            /// <param name="handle">The combobox' handle.</param>
            /// <returns>The height, in pixels.</returns>
            public static int GetComboHeight(IntPtr handle)
            {
                ComboBoxInfo info = new ComboBoxInfo();
                info.cbSize = Marshal.SizeOf(info);
                GetComboBoxInfo(handle, ref info);
                // The plus one turns the exclusive bottom edge into a pixel count that includes
                // both ends.
                int nHeight = (info.rcButton.Bottom - info.rcButton.Top) + 1;
                return nHeight;
            }
        }
    }
}
