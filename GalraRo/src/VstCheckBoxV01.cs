/*
 * A WinForms user control that draws its check or radio glyph as an image in pictureBox1 and shows
 * its text through a CheckBox subclass laid over the designer's checkBox1. The state lives in
 * m_nCheckState, not in either check box. Mouse events from the control, the panel, the picture
 * box and the check boxes all go through the PerformMouse methods. These tint the glyph's grey
 * background and toggle the state only while the cursor is inside GetScreenRect. The Load handler
 * must run before layout is final: it places the overlay, copies checkBox1's look to it, wires its
 * events and sets m_bLoaded, which the property setters check before resizing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace GalraRo 
{
	/// <summary>
	/// DefaultEvent makes CheckedChanged the event the designer picks by default, and the nested
	/// designer adds a baseline snap line.
	/// </summary>
	[ DefaultEvent( "CheckedChanged" ), Designer( typeof( VstCheckBoxV01.UserControlDesigner ) ) ]
	public class VstCheckBoxV01 : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Names for the values of Alignment.
		/// </summary>
		public static class CheckAlignment
		{
			/// <summary>
			/// Alignment accepts 0 to 2. ResizeInternal centres the content only for 1, and clicks
			/// on the control's own surface toggle only for 0.
			/// </summary>
			public const int Left = 0;
		}

		public static class CheckBoxAlignment
		{
			public const int SquareBoxAtLeft = 0;
		}

		/// <summary>
		/// Grey levels used for all three channels of pictureBox1's back colour: 60 normal, 85
		/// hover, 105 pressed and 99 disabled. 99 also matches the control's BackColor.
		/// </summary>
		const int COLOR_NORMAL = 60;
		const int COLOR_HOVER = 85;
		const int COLOR_DOWN = 105;
		const int COLOR_DISABLED = 99;
		/// <summary>
		/// Vertical offset of the glyph, reduced by one for fonts below size 9. It also fixes the
		/// control height: 11 + 5*2 + 1 = 22, or 11 + 4*2 + 1 = 20.
		/// </summary>
		const int TOP_PADDING = 5;

		string m_sText;
		/// <summary>
		/// Only this field holds the check state. Neither check box's Checked value is ever read
		/// back.
		/// </summary>
		CheckState m_nCheckState;
		bool m_bRadioButton;
		bool m_bHighlighted;
		int m_nAlignment;
		/// <summary>
		/// Set in Load. The Text, Alignment and RadioButtonMode setters skip their layout work
		/// until then.
		/// </summary>
		bool m_bLoaded;

		public delegate void CheckedChangedHandler( object sender, EventArgs e );

		public event CheckedChangedHandler CheckedChanged;

		/// <summary>
		/// Raised only through SetCheckInternal with bRaiseEvent true, which happens on user clicks
		/// and never from the property setters.
		/// </summary>
		protected virtual void OnCheckedChanged( EventArgs e )
		{
			if( CheckedChanged != null )
			{
				CheckedChanged( this, e );
			}
		}

		public event EventHandler SubControlClick;

		/// <summary>
		/// Raised for clicks on the inner check box, panel3 and pictureBox1, before any state
		/// toggle.
		/// </summary>
		protected virtual void OnSubControlClick( EventArgs e )
		{
			if( SubControlClick != null )
			{
				SubControlClick( this, e );
			}
		}

		Font m_oCheckBoxFont = new Font( "Tahoma", 9.75f, FontStyle.Regular );
		Color m_oHighlightBackColor = Color.FromArgb( 49, 106, 197 );
		/// <summary>
		/// Created at field initialisation so the CheckBoxFont setter, called from the constructor,
		/// can reach it before Load adds it to panel3.
		/// </summary>
		CustomCheckBox m_oCheckBox = new CustomCheckBox();

		public VstCheckBoxV01()
		{
			m_sText = "";
			m_nCheckState = CheckState.Unchecked;

			InitializeComponent();

			// m_bLoaded is still false here, so this call resizes only when in design mode.
			this.CheckBoxFont = m_oCheckBoxFont;
		}

		private void VstCheckBoxV01_Load( object sender, EventArgs e )
		{
			m_bLoaded = true;

			this.CheckBoxFont = m_oCheckBoxFont;

			if( this.Enabled )
			{
				pictureBox1.BackColor = Color.FromArgb( COLOR_NORMAL, COLOR_NORMAL, COLOR_NORMAL );
			}
			else
			{
				pictureBox1.BackColor = Color.FromArgb( COLOR_DISABLED, COLOR_DISABLED, COLOR_DISABLED );
			}

			// The first pass positions checkBox1 so its location and size can be copied to the
			// overlay below.
			ResizeInternal();

			// checkbox on top
			panel3.Controls.Add( m_oCheckBox );

			checkBox1.Text = m_sText;
			m_oCheckBox.Text = m_sText;
			m_oCheckBox.Font = checkBox1.Font;
			m_oCheckBox.ForeColor = checkBox1.ForeColor;
			m_oCheckBox.BackColor = checkBox1.BackColor;
			m_oCheckBox.Location = checkBox1.Location;
			m_oCheckBox.FlatStyle = checkBox1.FlatStyle;
			m_oCheckBox.Size = checkBox1.Size;

			m_oCheckBox.BringToFront();
			// The designer shows the plain checkBox1, while at runtime only the custom-painted
			// copy is visible.
			if( this.DesignMode )
			{
				m_oCheckBox.Visible = false;
			}
			else
			{
				checkBox1.Visible = false;
			}

			// The overlay reuses checkBox1's handlers, so both boxes feed the same state logic.
			// checkBox1's Leave handler is not attached to the overlay.
			m_oCheckBox.CheckedChanged += checkBox1_CheckedChanged;
			m_oCheckBox.Click += checkBox1_Click;
			m_oCheckBox.MouseDown += checkBox1_MouseDown;
			m_oCheckBox.MouseEnter += checkBox1_MouseEnter;
			m_oCheckBox.MouseLeave += checkBox1_MouseLeave;

			// Shows the glyph for the initial state without raising CheckedChanged. The second
			// resize then copies checkBox1's auto-sized size to the overlay.
			SetCheckInternal( m_nCheckState, false );
			ResizeInternal();
		}
		
		protected override void OnPaintBackground( PaintEventArgs e )
		{
			if( m_bHighlighted )
			{
				// When highlighted, the whole client area is filled with the blue highlight colour
				// instead of BackColor.
				e.Graphics.FillRectangle( new SolidBrush( m_oHighlightBackColor ), this.ClientRectangle );
			}
			else
			{
				e.Graphics.FillRectangle( new SolidBrush( this.BackColor ), this.ClientRectangle );
			}
		}

		/// <summary>
		/// Applies the hover tint only if the cursor is really inside the hit area. It then starts
		/// timer1, whose 200 ms ticks call PerformMouseLeave(true) until the cursor is found
		/// outside.
		/// </summary>
		private void PerformMouseEnter()
		{
			Rectangle oScreenRect = GetScreenRect();
			if( oScreenRect.Contains( Control.MousePosition ) )
			{
				pictureBox1.BackColor = Color.FromArgb( COLOR_HOVER, COLOR_HOVER, COLOR_HOVER );

				timer1.Enabled = true;
			}
		}

		/// <summary>
		/// With bCheckMousePos false the tint resets unconditionally. Every caller shown passes
		/// true, so the reset waits until the cursor is outside.
		/// </summary>
		private void PerformMouseLeave(bool bCheckMousePos)
		{
			Rectangle oScreenRect = GetScreenRect();
			if( bCheckMousePos )
			{
				if( !oScreenRect.Contains( Control.MousePosition ) )
				{
					pictureBox1.BackColor = Color.FromArgb( COLOR_NORMAL, COLOR_NORMAL, COLOR_NORMAL );

					timer1.Enabled = false;
				}
			}
			else
			{
				pictureBox1.BackColor = Color.FromArgb( COLOR_NORMAL, COLOR_NORMAL, COLOR_NORMAL );

				timer1.Enabled = false;
			}
		}

		private void PerformMouseDown()
		{
			Point oMousePos = Control.MousePosition;
			Rectangle oScreenRect = GetScreenRect();

			if( oScreenRect.Contains( oMousePos ) )
			{
				pictureBox1.BackColor = Color.FromArgb( COLOR_DOWN, COLOR_DOWN, COLOR_DOWN );
			}
		}

		/// <summary>
		/// In radio mode a click only sets Checked and never clears it. In check mode Indeterminate
		/// counts as set, so it becomes Unchecked. PerformMouseEnter then replaces the pressed tint
		/// with the hover tint.
		/// </summary>
		private void PerformMouseClick()
		{
			Point oMousePos = Control.MousePosition;
			Rectangle oScreenRect = GetScreenRect();

			if( oScreenRect.Contains( oMousePos ) )
			{
				if( m_bRadioButton )
				{
					if( m_nCheckState == CheckState.Unchecked )
					{
						m_nCheckState = CheckState.Checked;
						SetCheckInternal( m_nCheckState, true );
					}
				}
				else
				{
					if( m_nCheckState == CheckState.Unchecked )
						m_nCheckState = CheckState.Checked;
					else
						m_nCheckState = CheckState.Unchecked;

					SetCheckInternal( m_nCheckState, true );
				}

				PerformMouseEnter();
			}
		}

		/// <summary>
		/// The hit area starts at the client origin. Its height is the lower of the glyph and check
		/// box bottoms. Its width reaches the check box's right edge: with panel3.Left 12,
		/// checkBox1.Left -12 and width 108, the width is 108. With glyph bottom 5+11=16 and box
		/// bottom 20, the height is 20.
		/// </summary>
		private Rectangle GetScreenRect()
		{
			int nPictureBoxBottom = pictureBox1.Top + pictureBox1.Height;
			int nCheckBoxBottom = checkBox1.Top + checkBox1.Height;
			int nRectHeight = nPictureBoxBottom;

			if( nCheckBoxBottom > nPictureBoxBottom )
			{
				nRectHeight = nCheckBoxBottom;
			}

			Rectangle oParentRect = RectangleToScreen( new Rectangle(
				0,
				0,
				panel3.Left + checkBox1.Left + checkBox1.Width,
				nRectHeight ) );

			return oParentRect;
		}

		/// <summary>
		/// Radio images are 0 for Checked and 1 otherwise, plus 2 when disabled, so Indeterminate
		/// shows as unchecked. Check images are 0 Checked, 1 Unchecked and 2 Indeterminate, plus 3
		/// when disabled, so a disabled indeterminate box uses index 5.
		/// </summary>
		private void SetCheckInternal( CheckState nCheckState, bool bRaiseEvent )
		{
			if( m_bRadioButton )
			{
				int nImageIndex = 1;
				if( nCheckState == CheckState.Checked )
				{
					nImageIndex = 0;
				}
				if( !this.Enabled )
				{
					nImageIndex += 2;
				}

				pictureBox1.Image = imageList2.Images[ nImageIndex ];
			}
			else
			{
				int nImageIndex = 1;
				if( nCheckState == CheckState.Checked )
				{
					nImageIndex = 0;
				}
				else if( nCheckState == CheckState.Indeterminate )
				{
					nImageIndex = 2;
				}
				if( !this.Enabled )
				{
					nImageIndex += 3;
				}

				pictureBox1.Image = imageList1.Images[ nImageIndex ];
			}

			if( bRaiseEvent )
			{
				EventArgs oEventArgs = new EventArgs();
				OnCheckedChanged( oEventArgs );
			}
		}

		[DefaultValue("Check")]
		[Browsable(true)]
		[Category("Values")]
		[Description("The text associated with the control")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override String Text
		{
			get{ return m_sText; }
			set
			{
				// Both boxes get the text, but a resize waits for Load because checkBox1
				// auto-sizes from its text.
				m_sText = value;

				checkBox1.Text = value;
				m_oCheckBox.Text = value;

				if( m_bLoaded )
				{
					ResizeInternal();
				}
			}
		}

		[Browsable(true)]
		[Category("Values")]
		[Description("The check state")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(false)]
		public bool Checked
		{
			get
			{
				// Indeterminate also reads as true.
				return ( m_nCheckState != CheckState.Unchecked );
			}
			// Only Checked or Unchecked can be set here, and CheckedChanged is not raised.
			set
			{
				bool bValue = value;

				if( bValue )
				{
					m_nCheckState = CheckState.Checked;
				}
				else
				{
					m_nCheckState = CheckState.Unchecked;
				}

				SetCheckInternal( m_nCheckState, false );
			}
		}

		/// <summary>
		/// Hidden from the property grid but still serialised by the designer.
		/// </summary>
		[Description("The check tristate")]
		[DefaultValue(CheckState.Unchecked)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Values")]
		public CheckState CheckState
		{
			get{ return m_nCheckState; }
			set
			{
				m_nCheckState = value;
				
				SetCheckInternal( m_nCheckState, false );
			}
		}

		public Font CheckBoxFont
		{
			get{ return m_oCheckBoxFont; }
			set
			{
				m_oCheckBoxFont = value;
				checkBox1.Font = m_oCheckBoxFont;
				m_oCheckBox.Font = checkBox1.Font;

				// The designer case lets the constructor's call lay the control out before Load
				// runs.
				if( m_bLoaded || this.DesignMode )
				{
					ResizeInternal();
					this.Refresh();
				}
			}
		}
		
		public int Alignment
		{
			get{ return m_nAlignment; }
			set
			{
				// Values are clamped into 0 to 2, so 5 becomes 2 and -1 becomes 0.
				m_nAlignment = value;

				if( m_nAlignment < 0 )
				{
					m_nAlignment = 0;
				}
				if( m_nAlignment > 2 )
				{
					m_nAlignment = 2;
				}

				if( m_bLoaded )
				{
					ResizeInternal();
				}
			}
		}

		public Boolean RadioButtonMode 
		{
			get { return m_bRadioButton; }
			set 
			{ 
				m_bRadioButton = value;

				// After Load the glyph switches image list at once. Before Load, Load's own
				// SetCheckInternal call picks up the mode.
				if( m_bLoaded )
				{
					SetCheckInternal( m_nCheckState, false );
				}
			}
		}

		public Boolean Highlighted 
		{
			get { return m_bHighlighted; }
			set 
			{ 
				m_bHighlighted = value; 

				if( m_bHighlighted )
				{
					// Colours panel3 directly, while Refresh makes OnPaintBackground repaint the
					// control's own area from m_bHighlighted.
					panel3.BackColor = m_oHighlightBackColor;
				}
				else
				{
					panel3.BackColor = Color.FromArgb( COLOR_DISABLED, COLOR_DISABLED, COLOR_DISABLED );
				}

				this.Refresh();
			}
		}

		private void VstCheckBoxV01_MouseLeave( object sender, EventArgs e )
		{
			PerformMouseLeave( true );
		}

		private void VstCheckBoxV01_MouseMove( object sender, MouseEventArgs e )
		{
		}

		private void VstCheckBoxV01_MouseDown( object sender, MouseEventArgs e )
		{
			PerformMouseDown();
		}

		private void VstCheckBoxV01_Click( object sender, EventArgs e )
		{
			// Clicks on the control's own surface toggle the state only for Alignment 0. Clicks on
			// the panel and picture box toggle it for any alignment.
			if( m_nAlignment == 0 )
			{
				PerformMouseClick();
			}
		}

		private void VstCheckBoxV01_Leave( object sender, EventArgs e )
		{
			PerformMouseLeave( true );
		}

		private void VstCheckBoxV01_Resize( object sender, EventArgs e )
		{
			ResizeInternal();
		}

		private void ResizeInternal()
		{
			// update alignment
			int nLeft = 0;
			// Alignment 1 centres the content. With Width 200 and a check box 108 wide, nLeft is
			// 100 - 54 = 46. With empty text only the 11-pixel glyph counts, giving 100 - 5 = 95.
			// Alignment 2 keeps nLeft at 0.
			if( m_nAlignment == 1 )
			{
				int nTotalWidth = checkBox1.Width;
				if( checkBox1.Text == "" )
				{
					nTotalWidth = pictureBox1.Width;
				}

				int nParentWidth = Width;

				int nHalfParentWidth = nParentWidth / 2;
				int nHalfTotalWidth = nTotalWidth / 2;

				int nDiffWidth = nHalfParentWidth - nHalfTotalWidth;

				nLeft = nDiffWidth;
			}

			// update custom checkbox
			checkBox1.Left = -12;

			// update click relay
			panel3.SendToBack();
			panel3.Location = new Point( 12 + nLeft, 0 );
			panel3.Width = this.Width;

			// update size
			int nPadding = TOP_PADDING;
			if( CheckBoxFont.Size < 9 )
			{
				nPadding--;
			}
			// Equal minimum and maximum heights lock the control's height, while its width may
			// range from the glyph's width up to 9999.
			this.MinimumSize = new Size( pictureBox1.Width, pictureBox1.Height + nPadding * 2 + 1 );
			this.MaximumSize = new Size( 9999, pictureBox1.Height + nPadding * 2 + 1 );

			// update image box
			pictureBox1.Location = new Point( nLeft, nPadding );
			pictureBox1.Size = new Size( 11, 11 );

			// update checkbox size
			Size oCheckBoxSize = checkBox1.Size;
			// The overlay mirrors checkBox1's auto-sized size so their hit areas match.
			m_oCheckBox.Size = oCheckBoxSize;
		}

		private void VstCheckBoxV01_Enter( object sender, EventArgs e )
		{
			// Moves focus to the overlay so it can draw its focus rectangle. With no text, the
			// glyph takes the highlight colour as the only focus cue.
			m_oCheckBox.Focus();

			if( m_sText == "" )
			{
				pictureBox1.BackColor = m_oHighlightBackColor;
			}
		}

		private void checkBox1_MouseDown( object sender, MouseEventArgs e )
		{
			PerformMouseDown();
		}

		private void checkBox1_MouseEnter( object sender, EventArgs e )
		{
			PerformMouseEnter();
		}

		private void checkBox1_MouseLeave( object sender, EventArgs e )
		{
			PerformMouseLeave( true );
		}

		private void checkBox1_Click( object sender, EventArgs e )
		{
			OnSubControlClick( e );
		}

		/// <summary>
		/// Fires when either box's own Checked value flips. The new value is ignored, and
		/// m_nCheckState is advanced by the same rules as PerformMouseClick.
		/// </summary>
		private void checkBox1_CheckedChanged( object sender, EventArgs e )
		{
			if( m_bRadioButton )
			{
				if( m_nCheckState == CheckState.Unchecked )
				{
					m_nCheckState = CheckState.Checked;
					SetCheckInternal( m_nCheckState, true );
				}
			}
			else
			{
				if( m_nCheckState == CheckState.Unchecked )
					m_nCheckState = CheckState.Checked;
				else
					m_nCheckState = CheckState.Unchecked;

				SetCheckInternal( m_nCheckState, true );
			}

			PerformMouseEnter();
		}

		private void checkBox1_Leave( object sender, EventArgs e )
		{
			PerformMouseLeave( true );
		}

		private void panel3_MouseDown( object sender, MouseEventArgs e )
		{
			PerformMouseDown();
		}

		private void panel3_MouseEnter( object sender, EventArgs e )
		{
		}

		private void panel3_MouseLeave( object sender, EventArgs e )
		{
		}

		private void panel3_Click( object sender, EventArgs e )
		{
			// Raises SubControlClick before toggling, so subscribers see the state from before the
			// click.
			OnSubControlClick( e );
			PerformMouseClick();
		}

		private void pictureBox1_MouseClick( object sender, MouseEventArgs e )
		{
			OnSubControlClick( e );
			PerformMouseClick();
		}

		private void pictureBox1_MouseDown( object sender, MouseEventArgs e )
		{
			// Focusing the overlay first lets it draw its focus rectangle during the press.
			m_oCheckBox.Focus();

			PerformMouseDown();
		}

		private void pictureBox1_MouseEnter( object sender, EventArgs e )
		{
			PerformMouseEnter();
		}

		private void pictureBox1_MouseLeave( object sender, EventArgs e )
		{
			PerformMouseLeave( true );
		}

		private void timer1_Tick( object sender, EventArgs e )
		{
			// Polls the cursor and clears the hover tint and the timer once it is outside.
			PerformMouseLeave( true );
		}

		private void VstCheckBoxV01_EnabledChanged( object sender, EventArgs e )
		{
			if( this.Enabled )
			{
				pictureBox1.BackColor = Color.FromArgb( COLOR_NORMAL, COLOR_NORMAL, COLOR_NORMAL );
			}
			else
			{
				pictureBox1.BackColor = Color.FromArgb( COLOR_DISABLED, COLOR_DISABLED, COLOR_DISABLED );
			}

			// Re-picks the glyph because the enabled and disabled images use different indices.
			SetCheckInternal( m_nCheckState, false );
		}

		private void pictureBox1_Click( object sender, EventArgs e )
		{
		}

		#region Designer
			
		/// <summary>
		/// Adds one baseline snap line to the base lines, at 14 for fonts below size 9 and at 16
		/// otherwise. This follows the padding change in ResizeInternal.
		/// </summary>
		internal class UserControlDesigner : System.Windows.Forms.Design.ControlDesigner
		{
			public override bool ParticipatesWithSnapLines
			{
				get{ return true; }
			}

			public override IList SnapLines
			{
				get
				{
					ArrayList snapLines = new ArrayList();

					for( int nIndex = 0; nIndex < base.SnapLines.Count; nIndex++ )
					{
						SnapLine oSnapLine = (SnapLine)base.SnapLines[nIndex];
						snapLines.Add( oSnapLine );
					}

					if( ( (VstCheckBoxV01)Control ).CheckBoxFont.Size < 9 )
					{
						snapLines.Add( new SnapLine( SnapLineType.Baseline, 14 ) );
					}
					else
					{
						snapLines.Add( new SnapLine( SnapLineType.Baseline, 16 ) );
					}

					return snapLines; 
				}
			}
		}

		#endregion

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel3;
		private CheckBox checkBox1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ImageList imageList2;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VstCheckBoxV01));
			this.panel3 = new System.Windows.Forms.Panel();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.checkBox1);
			this.panel3.Location = new System.Drawing.Point(19, 40);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(129, 43);
			this.panel3.TabIndex = 18;
			this.panel3.Click += new System.EventHandler(this.panel3_Click);
			this.panel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseDown);
			this.panel3.MouseEnter += new System.EventHandler(this.panel3_MouseEnter);
			this.panel3.MouseLeave += new System.EventHandler(this.panel3_MouseLeave);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBox1.ForeColor = System.Drawing.Color.White;
			this.checkBox1.Location = new System.Drawing.Point(0, 0);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(108, 20);
			this.checkBox1.TabIndex = 18;
			this.checkBox1.Text = "Remember Me";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.checkBox1.Leave += new System.EventHandler(this.checkBox1_Leave);
			this.checkBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkBox1_MouseDown);
			this.checkBox1.MouseEnter += new System.EventHandler(this.checkBox1_MouseEnter);
			this.checkBox1.MouseLeave += new System.EventHandler(this.checkBox1_MouseLeave);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(58, 102);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(11, 11);
			this.pictureBox1.TabIndex = 19;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
			this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
			// 
			// timer1
			// 
			this.timer1.Interval = 200;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "CheckBox1.ico");
			this.imageList1.Images.SetKeyName(1, "CheckBox2.ico");
			this.imageList1.Images.SetKeyName(2, "CheckBox3.ico");
			this.imageList1.Images.SetKeyName(3, "CheckBoxDisabled1.ico");
			this.imageList1.Images.SetKeyName(4, "CheckBoxDisabled2.ico");
			this.imageList1.Images.SetKeyName(5, "CheckBoxDisabled3.ico");
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "RadioButton1.ico");
			this.imageList2.Images.SetKeyName(1, "RadioButton2.ico");
			this.imageList2.Images.SetKeyName(2, "RadioButtonDisabled1.ico");
			this.imageList2.Images.SetKeyName(3, "RadioButtonDisabled2.ico");
			// 
			// VstCheckBoxV01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.panel3);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "VstCheckBoxV01";
			this.Size = new System.Drawing.Size(325, 150);
			this.Load += new System.EventHandler(this.VstCheckBoxV01_Load);
			this.EnabledChanged += new System.EventHandler(this.VstCheckBoxV01_EnabledChanged);
			this.Click += new System.EventHandler(this.VstCheckBoxV01_Click);
			this.Enter += new System.EventHandler(this.VstCheckBoxV01_Enter);
			this.Leave += new System.EventHandler(this.VstCheckBoxV01_Leave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VstCheckBoxV01_MouseDown);
			this.MouseLeave += new System.EventHandler(this.VstCheckBoxV01_MouseLeave);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VstCheckBoxV01_MouseMove);
			this.Resize += new System.EventHandler(this.VstCheckBoxV01_Resize);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}

	/// <summary>
	/// At runtime it paints only the background, the text and the focus rectangle, and no glyph,
	/// since pictureBox1 shows the glyph.
	/// </summary>
	internal class CustomCheckBox : CheckBox
	{
		public CustomCheckBox()
		{
		}
		
		private Brush backgroundbrush = new SolidBrush( Color.Yellow );
		private static Brush bluebrush = new SolidBrush( Color.Blue );
		private Pen bluepen = new Pen( bluebrush );
		private StringFormat strFormat = new StringFormat();
		private Rectangle textRectangleValue = new Rectangle();
		Color m_oDisabledColor = Color.FromArgb( 172, 168, 153 );

		/// <summary>
		/// The client rectangle minus the renderer's unchecked glyph width, then inset 2 pixels
		/// left and 1 pixel top. For a 108x20 box and a 13-pixel glyph this gives X 15, Y 1, Width
		/// 93 and Height 19.
		/// </summary>
		public Rectangle TextRectangle
		{
			get
			{
				using( Graphics g = this.CreateGraphics() )
				{
					textRectangleValue.X = this.ClientRectangle.X + CheckBoxRenderer.GetGlyphSize( g, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal ).Width;
					textRectangleValue.Y = this.ClientRectangle.Y;
					textRectangleValue.Width = this.ClientRectangle.Width - CheckBoxRenderer.GetGlyphSize( g, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal ).Width;
					textRectangleValue.Height = this.ClientRectangle.Height;
					textRectangleValue.X += 2;
					textRectangleValue.Y += 1;
					textRectangleValue.Width -= 2;
					textRectangleValue.Height -= 1;
				}
				return textRectangleValue;
			}
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			// In the designer the standard check box rendering is used.
			if( DesignMode )
			{
				base.OnPaint( e );
				return;
			}
	
			e.Graphics.FillRectangle( new SolidBrush( this.BackColor ), this.ClientRectangle );

			Rectangle oRect = this.TextRectangle;
			StringFormat oFormat = new StringFormat( StringFormatFlags.NoClip );
			oFormat.Alignment = StringAlignment.Near;
			oFormat.LineAlignment = StringAlignment.Center;
			oFormat.Trimming = StringTrimming.None;
			oFormat.FormatFlags = StringFormatFlags.NoWrap;

			// Disabled text is drawn in a fixed grey rather than ForeColor.
			if( this.Enabled )
			{
				e.Graphics.DrawString( this.Text,
							this.Font,
							new SolidBrush( this.ForeColor ),
							oRect,
							oFormat );
			}
			else
			{
				e.Graphics.DrawString( this.Text,
							this.Font,
							new SolidBrush( m_oDisabledColor ),
							oRect,
							oFormat );
			}

			// draw focus
			if( this.Focused )
			{
				// The focus rectangle is drawn 2 pixels inside the text area at top and bottom.
				oRect.Y += 2;
				oRect.Height -= 4;

				ControlPaint.DrawFocusRectangle( e.Graphics, oRect );
			}
		}

	}
}
