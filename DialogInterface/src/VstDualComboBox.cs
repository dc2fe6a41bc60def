/*
 * A user control that stacks two combo boxes on the same spot and shows only one at a time. Most
 * methods take a combo index, where 0 means Combo0 and any other value means Combo1. The ...Cur
 * members act on whichever combo m_nCurIndex marks as shown. A selection change in either child is
 * raised again as this control's own SelectedIndexChanged, carrying that child's index. Resizing
 * and the drop-width setting only reach the children after Load has run.
 */
using VstComboBoxV03 = GalraRo.DorrezoComboBoxV03;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GalraRo;
using VstPublicDelegates;

namespace DialogInterface {
    public partial class VstDualComboBox :UserControl {
        public event SimpleEventHandler SelectedIndexChanged;

        /// <summary>
        /// Raises the event only when there is at least one subscriber.
        /// </summary>
        protected virtual void OnSelectedIndexChanged( SimpleEventArgs e ) {
            if ( SelectedIndexChanged != null ) {
                SelectedIndexChanged( this, e );
            }
        }

        /// <summary>
        /// Index of the shown combo, always 0 or 1 as set by SelectCombo. It is 0 until SelectCombo
        /// runs, which Load does.
        /// </summary>
        private int m_nCurIndex;

        private bool m_bAutoAdjustDropWidth = true;

        /// <summary>
        /// Stays false until Load. Until then ResizeInternal does nothing and the
        /// AutoAdjustDropWidth setter only stores its value.
        /// </summary>
        private bool m_bLoaded = false;

        public VstDualComboBox() {
            InitializeComponent();
        }

        private void VstDualComboBox_Load( object sender, EventArgs e ) {
            // The designer places the two combos at different points. Moving both to the origin
            // stacks them, so the hidden one sits under the shown one.
            Combo0.Location = new Point( 0, 0 );
            Combo1.Location = new Point( 0, 0 );

            Combo0.AutoAdjustDropWidth = m_bAutoAdjustDropWidth;
            Combo1.AutoAdjustDropWidth = m_bAutoAdjustDropWidth;

            m_bLoaded = true;

            SelectCombo( 0 );

            ResizeInternal();
        }

        private void VstDualComboBox_Resize( object sender, EventArgs e ) {
            ResizeInternal();
        }

        private void ResizeInternal() {
            if ( m_bLoaded == false ) {
                return;
            }

            // Capping the maximum height at the combo's height keeps the control no taller than
            // one combo. Both children then take the control's size, so whichever is shown fills
            // it.
            MaximumSize = new Size( 9999, Combo0.Height );
            Combo0.Size = Size;
            Combo1.Size = Size;
        }

        /// <summary>
        /// Any value other than 0 shows Combo1. For example, 1, 5 and -1 all set m_nCurIndex to 1.
        /// </summary>
        public void SelectCombo( int nIndex ) {
            if ( nIndex == 0 ) {
                Combo0.Visible = true;
                Combo1.Visible = false;
                m_nCurIndex = 0;
            }
            else {
                Combo0.Visible = false;
                Combo1.Visible = true;
                m_nCurIndex = 1;
            }
        }

        public int GetSelectedCombo() {
            return m_nCurIndex;
        }

        private VstComboBoxV03 GetCombo( int nIndex ) {
            if ( nIndex == 0 ) {
                return Combo0;
            }
            else {
                return Combo1;
            }
        }

        /// <summary>
        /// Reads or writes only the shown combo; the hidden combo's selection is left as it is.
        /// </summary>
        public int SelectedIndexCur {
            get {
                return GetCombo( m_nCurIndex ).SelectedIndex;
            }

            set {
                GetCombo( m_nCurIndex ).SelectedIndex = value;
            }
        }

        public int GetSelectedItem( int nCombo ) {
            return GetCombo( nCombo ).SelectedIndex;
        }

        public void SetSelectedItem( int nCombo, int nIndex ) {
            GetCombo( nCombo ).SelectedIndex = nIndex;
        }

        public void Clear( int nIndex ) {
            GetCombo( nIndex ).Clear();
        }

        public void ClearAll() {
            Combo0.Clear();
            Combo1.Clear();
        }

        public void AddString( int nIndex, string sText ) {
            GetCombo( nIndex ).AddString( sText );
        }

        public int GetCount( int nIndex ) {
            return GetCombo( nIndex ).GetCount();
        }

        public int GetCountCur() {
            return GetCombo( m_nCurIndex ).GetCount();
        }

        public string GetString( int nComboIndex, int nListIndex ) {
            return GetCombo( nComboIndex ).GetString( nListIndex );
        }

        public string GetStringCur( int nListIndex ) {
            return GetCombo( m_nCurIndex ).GetString( nListIndex );
        }

        /// <summary>
        /// The control stays a tab stop while at least one combo is enabled.
        /// </summary>
        public void Enable( int nIndex, bool bEnable ) {
            GetCombo( nIndex ).Enabled = bEnable;
            TabStop = ( Combo0.Enabled || Combo1.Enabled );
        }

        public void EnableAll( bool bEnable ) {
            Combo0.Enabled = bEnable;
            Combo1.Enabled = bEnable;
            TabStop = bEnable;
        }

        private void Combo0_SelectedIndexChanged( object sender, SimpleEventArgs e ) {
            // The first argument becomes this combo's index (0). The child's nParam1 is passed
            // through unchanged.
            SimpleEventArgs args = new SimpleEventArgs( 0, e.nParam1 );
            OnSelectedIndexChanged( args );
        }

        private void Combo1_SelectedIndexChanged( object sender, SimpleEventArgs e ) {
            SimpleEventArgs args = new SimpleEventArgs( 1, e.nParam1 );
            OnSelectedIndexChanged( args );
        }

        /// <summary>
        /// A value set before Load is only stored, and Load then copies it to both combos. After
        /// Load the setter applies it at once.
        /// </summary>
        [DefaultValue( true ), Description( "Automatically adjust the width of the drop-down list." )]
        public bool AutoAdjustDropWidth {
            get {
                return m_bAutoAdjustDropWidth;
            }

            set {
                m_bAutoAdjustDropWidth = value;

                if ( m_bLoaded ) {
                    Combo0.AutoAdjustDropWidth = m_bAutoAdjustDropWidth;
                    Combo1.AutoAdjustDropWidth = m_bAutoAdjustDropWidth;
                }
            }
        }
    }
}
