/*
 * Shows a date or time in a flat-styled box with its own drop-down button and popup calendar, and
 * defines a plain combo list item type. At Load the user control places a DateTimePickerEx inside
 * a picture box and draws the button from image list entries. In date mode a button click opens a
 * DorrezoCalendar inside a PoperContainer. In time mode it sends an up or down key to the inner
 * picker. A change in the inner picker updates the stored value and raises ValueChanged unless the
 * control made the change itself (m_bInternalModif).
 */
using System;
using VstPublicDelegates;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Item of a combo list, with text, image index, check state and key string.
	/// </summary>
	public class ComboItemV03
	{
		// text of item
		private string _text;

		// key string of item
		private string _keyString;

		/// <summary>
		/// Only the setters change _halfChecked; every constructor leaves it false.
		/// </summary>
		private bool _checked;
		private bool _halfChecked;

		private int _imageIndex;

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public string KeyString
		{
			get { return _keyString; }
			set { _keyString = value; }
		}

		public bool Checked
		{
			get { return _checked; }
			set { _checked = value; }
		}

		public bool HalfChecked
		{
			get { return _halfChecked; }
			set { _halfChecked = value; }
		}

		public int ImageIndex
		{
			get { return _imageIndex; }
			set { _imageIndex = value; }
		}

		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		/// <summary>
		/// The constructors chain down to the five-argument one, so this gives empty text, image
		/// index -1, unchecked, enabled and an empty key.
		/// </summary>
		public ComboItemV03()
			: this("")
		{
		}

		public ComboItemV03(string text)
			: this(text, -1, false)
		{
		}

		public ComboItemV03(string text, int imageIndex)
			: this(text, imageIndex, false)
		{
		}

		public ComboItemV03(string text, int imageIndex, bool bChecked)
			: this(text, imageIndex, bChecked, true)
		{
		}

		/// <summary>
		/// The initializer is always overwritten by the chained constructor, whose default passes
		/// true.
		/// </summary>
		private bool _enabled = true;

		public ComboItemV03(string text, int imageIndex, bool bChecked, bool bEnabled)
			: this(text, imageIndex, bChecked, bEnabled, "")
		{
		}

		public ComboItemV03(string text, int imageIndex, bool bChecked, bool bEnabled,
			string sKeyString)
		{
			_text = text;
			_imageIndex = imageIndex;
			_checked = bChecked;
			_enabled = bEnabled;
			_keyString = sKeyString;
			_halfChecked = false;
		}

		public override string ToString()
		{
			return _text;
		}
	}

	/// <summary>
	/// Date or time picker with a popup calendar.
	/// </summary>
	public class DorrezoDateTimePickerV01 : System.Windows.Forms.UserControl
	{
		// Events

		public event DateTimeEventHandler ValueChanged;

		/// <summary>
		/// The event is raised only from dateTimePicker_ValueChanged, and the null check covers the
		/// case of no subscribers.
		/// </summary>
		protected virtual void OnValueChanged(DateTimeEventArgs e)
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}

		#region Attributes

		/// <summary>
		/// Each constant is used for all three color channels, giving a gray for the calendar and
		/// title back and for the control's background and bottom line.
		/// </summary>
		private const int BOX_BACK_COLOR = 60;
		private const int BACK_COLOR = 99;

		private PoperContainer m_poperContainer;
		private DorrezoCalendar m_popedControl;
		private DateTimePickerEx m_oDateTimePicker;
		/// <summary>
		/// Set only in Load, where the inner picker is created; until then Value, TimeMode and
		/// ResizeInternal just store state.
		/// </summary>
		private bool m_bLoaded = false;
		/// <summary>
		/// Set by a calendar selection and consumed by timer1_Tick, which closes the popup.
		/// </summary>
		private bool m_bMustClosePopup;
		/// <summary>
		/// While true, writes into the inner picker update m_oDateTime but do not raise the public
		/// ValueChanged.
		/// </summary>
		private bool m_bInternalModif;
		private bool m_bTimeMode;
		/// <summary>
		/// True only when a press started on the button and a drop-down was allowed; PerformMouseUp
		/// acts only in that case.
		/// </summary>
		private bool m_bMouseDown;

		private Pen m_oPenBorder1 = new Pen(System.Drawing.Color.FromArgb(172, 168, 153
			));
		private Pen m_oPenBorder2 = new Pen(Color.FromArgb(255, 255, 255));
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureButton;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Panel panelCalendarSize;
		private System.ComponentModel.IContainer components;

		#endregion

		public DorrezoDateTimePickerV01()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Because the calendar is created here rather than in Load, SetShortDayName and
			// SetMonthName work before the control loads.
			m_popedControl = new DorrezoCalendar();
			// Different
			m_popedControl.BackColor = Color.FromArgb(BOX_BACK_COLOR, BOX_BACK_COLOR, 
				BOX_BACK_COLOR);
			m_popedControl.BackCalDates = Color.FromArgb(BOX_BACK_COLOR, BOX_BACK_COLOR, 
				BOX_BACK_COLOR);
			m_popedControl.BackSelDates = Color.White;
			m_popedControl.ForeColor = Color.White;
			m_popedControl.Holid = Color.Red;
			// panelCalendarSize serves here only as the source of the popup size, which Load and
			// ResizeInternal apply again.
			m_popedControl.Size = this.panelCalendarSize.Size;
			m_popedControl.CanPopMonth = false;

			m_poperContainer = new PoperContainer( m_popedControl );
			m_poperContainer.PopupClosed += 
				new EventHandler(poperContainer_PopupClosed);

			m_popedControl.SELCHANGE += new
				DorrezoCalendar.SELECTION_CHANGE(dorrezoCalendar_SELCHANGE);
		}

		/// <summary>
		/// The picker sits at (-2,-2) inside pictureBox1, so its top and left two pixels fall
		/// outside the picture box.
		/// </summary>
		private void DorrezoDateTimePickerV01_Load(object sender, EventArgs e)
		{
			m_bLoaded = true;
			m_popedControl.Size = this.panelCalendarSize.Size;

			m_oDateTimePicker = new DateTimePickerEx();
			m_oDateTimePicker.Value = m_oDateTime;
			m_oDateTimePicker.Font = this.Font;
			m_oDateTimePicker.CalendarFont = this.Font;
			pictureBox1.Controls.Add(m_oDateTimePicker);
			m_oDateTimePicker.Location = new Point(-2, -2);
			if (m_bTimeMode)
				m_oDateTimePicker.Format = DateTimePickerFormat.Time;
			else
				m_oDateTimePicker.Format = DateTimePickerFormat.Short;

			m_oDateTimePicker.Size = new Size(this.Width, this.Height);
			m_oDateTimePicker.CalendarForeColor = this.ForeColor;
			m_oDateTimePicker.CalendarTitleBackColor = Color.FromArgb(
				BOX_BACK_COLOR, BOX_BACK_COLOR, BOX_BACK_COLOR);
			m_oDateTimePicker.Enter += new 
				EventHandler(DateTimePicker_Enter);
			m_oDateTimePicker.Leave += new
				EventHandler(DateTimePicker_Leave);

			m_oDateTimePicker.ValueChanged += new 
				EventHandler(dateTimePicker_ValueChanged);
			// Unfocused, UserPaint is on, so DateTimePickerEx.OnPaint draws the flat look;
			// DateTimePicker_Enter switches it off.
			m_oDateTimePicker.SetFocus(false);

			// The value is set again after the handler is attached, inside the guard, so
			// m_oDateTime stays in step without firing the public event.
			m_bInternalModif = true;
			m_oDateTimePicker.Value = m_oDateTime;
			m_bInternalModif = false;

			m_oDateTimePicker.Invalidate();

			// Index 4 is the idle up/down image and index 0 the idle drop image, going by the key
			// names set in InitializeComponent.
			if (m_bTimeMode)
				pictureButton.Image = imageList2.Images[4];
			else
				pictureButton.Image = imageList2.Images[0];
			pictureButton.Top = 0;
			pictureButton.Left = this.Width - pictureButton.Width;
			pictureButton.BringToFront();

			ResizeInternal();
		}

		/// <summary>
		/// The write to the inner picker raises the public event, because the guard is off. A pick
		/// in another month or year keeps the popup open. For example, with a previous value of 15
		/// March, picking 20 March closes it, and picking 2 April does not. The close waits for the
		/// next 150 ms timer tick.
		/// </summary>
		private void dorrezoCalendar_SELCHANGE(DateTime Start, DateTime End)
		{
			DateTime oPrev = m_oDateTimePicker.Value;
			m_oDateTimePicker.Value = Start;
			if (Start.Month != oPrev.Month || Start.Year != oPrev.Year)
				return; // Changed Month or Year

			// Close popup
			m_bMustClosePopup = true;
			timer1.Enabled = true;
		}

		private void poperContainer_PopupClosed(object sender, EventArgs e)
		{
		}

		private void DateTimePicker_Enter(object sender, EventArgs e)
		{
			m_oDateTimePicker.SetFocus(true);
			m_oDateTimePicker.Invalidate();
		}

		private void DateTimePicker_Leave(object sender, EventArgs e)
		{
			m_oDateTimePicker.SetFocus(false);
			m_oDateTimePicker.Invalidate();
		}

		private void DorrezoDateTimePickerV01_Resize(object sender, EventArgs e)
		{
			ResizeInternal();
		}

		/// <summary>
		/// Height is locked by equal minimum and maximum heights. The inner picker is made wider
		/// than the picture box, so its own drop-down button is clipped. For example, a width of
		/// 200 with a button width of 10 gives a rect width of 187 and a picker width of 219.
		/// </summary>
		private void ResizeInternal()
		{
			if (!m_bLoaded)
				return;

			if (m_oDateTimePicker == null)
				return;

			// Back bitmap
			Rectangle oRect = GetPictureBoxRect();
			this.MinimumSize = new Size(40, 
				oRect.Top + oRect.Height + 3);
			this.MaximumSize = new Size(9999, 
				oRect.Top + oRect.Height + 3);

			m_oDateTimePicker.Location = new Point(-2, -2);
			int nWidth = oRect.Width + m_oDateTimePicker.m_nDropDownButtonWidth + 2 +
				20;
			m_oDateTimePicker.Size = new Size(
				nWidth, oRect.Height + 2);

			// Picture size and position
			pictureBox1.Location = oRect.Location;
			pictureBox1.Size = oRect.Size;
			pictureButton.Location = new Point(this.Width - pictureButton.Width,
				0);

			// Calendar Size
			this.m_popedControl.Size = this.panelCalendarSize.Size;
		}

		private void pictureButton_MouseEnter(object sender, EventArgs e)
		{
			PerformMouseEnter();
		}

		/// <summary>
		/// Converts the button bounds to screen coordinates so they can be compared with
		/// Control.MousePosition, which is in screen space.
		/// </summary>
		private Rectangle GetScreenRect()
		{
			Rectangle oScreenRect = this.RectangleToScreen(new Rectangle(
				this.pictureButton.Left, this.pictureButton.Top, this.pictureButton.Width,
				this.pictureButton.Height));
			return oScreenRect;
		}

		/// <summary>
		/// In time mode the top half of the button selects hover image 5 (up) and the bottom half
		/// image 6. For example, with a height of 24 the top 12 pixels count as up.
		/// </summary>
		private void PerformMouseEnter()
		{
			Rectangle oScreenRect = GetScreenRect();
			if (oScreenRect.Contains(Control.MousePosition))
			{
				if (m_bTimeMode)
				{
					// Check Up or Down arrows
					oScreenRect.Height = oScreenRect.Height/ 2;
					if (oScreenRect.Contains(Control.MousePosition))
					{
						this.pictureButton.Image = this.imageList2.Images[5];
					}
					else
					{
						this.pictureButton.Image = this.imageList2.Images[6];
					}
				}
				else
					this.pictureButton.Image = this.imageList2.Images[1];
			}
		}

		/// <summary>
		/// With bCheckMousePos true, the idle image is restored only when the cursor is really
		/// outside the button.
		/// </summary>
		private void PerformMouseLeave(bool bCheckMousePos)
		{
			Rectangle oScreenRect = GetScreenRect();
			if (bCheckMousePos)
			{
				if (!oScreenRect.Contains(Control.MousePosition))
				{
					if (m_bTimeMode)
						this.pictureButton.Image = this.imageList2.Images[4];
					else
						this.pictureButton.Image = this.imageList2.Images[0];
				}
			}
			else
			{
				if (m_bTimeMode)
					this.pictureButton.Image = this.imageList2.Images[4];
				else
					this.pictureButton.Image = this.imageList2.Images[0];
			}
		}

		/// <summary>
		/// Shows the pressed image: 7 or 8 for the up or down half in time mode, 2 for the drop
		/// button.
		/// </summary>
		private void PerformMouseDown()
		{
			Rectangle oScreenRect = GetScreenRect();
			if (oScreenRect.Contains(Control.MousePosition))
			{
				// Yes, then show dropdown if can
				if (this.CanDropDownNow())
				{
					this.m_bMouseDown = true;
					if (m_bTimeMode)
					{
						// Check Up or Down arrows
						oScreenRect.Height = oScreenRect.Height/ 2;
						if (oScreenRect.Contains(Control.MousePosition))
						{
							this.pictureButton.Image = this.imageList2.Images[7];
						}
						else
						{
							this.pictureButton.Image = this.imageList2.Images[8];
						}
					}
					else
					{
						this.pictureButton.Image = this.imageList2.Images[2];
					}
				}
				else
				{
					this.m_bMouseDown = false;
				}
			}
			else
			{
				this.m_bMouseDown = false;
			}
		}

		/// <summary>
		/// In time mode the inner picker gets focus and SendKeys steps its current field up or
		/// down. In date mode the calendar is moved to the stored value before the popup is shown.
		/// A release outside the button resets the image to index 0.
		/// </summary>
		private void PerformMouseUp()
		{
			Rectangle oScreenRect = GetScreenRect();
			if (oScreenRect.Contains(Control.MousePosition))
			{
				// Estaba pulsado el combo ??
				if (m_bMouseDown)
				{
	
					if (m_bTimeMode)
						this.pictureButton.Image = this.imageList2.Images[4];
					else
						this.pictureButton.Image = this.imageList2.Images[0];
					// Yes.
					if (m_bTimeMode)
					{
						// Check Up or Down arrows
						oScreenRect.Height = oScreenRect.Height/ 2;
						string sKeys; 
						if (oScreenRect.Contains(Control.MousePosition))
						{
							sKeys = "{UP}";
						}
						else
						{
							sKeys = "{DOWN}";
						}
						m_oDateTimePicker.Focus();
						SendKeys.Send(sKeys);
					}
					else
					{
						this.m_popedControl.SelectDate(m_oDateTime);
						m_poperContainer.Show(this);
					}
				}
			}
			else
			{
				this.pictureButton.Image = this.imageList2.Images[0];
			}
			m_bMouseDown = false;
		}

		/// <summary>
		/// Time mode never blocks. In date mode a press within 100 ticks of the popup's last close
		/// is refused. For example, a close at 5000 and a press at 5060 gives 60, which is below
		/// 100, so it returns false.
		/// </summary>
		private bool CanDropDownNow()
		{
			if (m_bTimeMode)
				return true; // always
			long nNow = Environment.TickCount;
			long nLast = this.m_poperContainer.GetLastCloseTime();
			const int TICKS_TO_OPEN = 100;
			bool bCanPop = nNow - nLast >= TICKS_TO_OPEN;
			return bCanPop;
		}

		private void pictureButton_MouseDown(object sender, MouseEventArgs e)
		{
			PerformMouseDown();
		}

		private void pictureButton_MouseUp(object sender, MouseEventArgs e)
		{
			PerformMouseUp();
		}

		private void pictureButton_MouseLeave(object sender, EventArgs e)
		{
			PerformMouseLeave(true);
		}

		private void pictureButton_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The button shows index 3 while disabled and index 0 when enabled again.
		/// </summary>
		private void DorrezoDateTimePickerV01_EnabledChanged(object sender, EventArgs e)
		{
			if (this.Enabled)
				pictureButton.Image = imageList2.Images[0];
			else
				pictureButton.Image = imageList2.Images[3];
		}

		/// <summary>
		/// Insets 2 pixels and needs the inner picker, so it can only be called after Load.
		/// </summary>
		private Rectangle GetPictureBoxRect()
		{
			return new Rectangle(2, 2, this.Width - m_oDateTimePicker.m_nDropDownButtonWidth
				- 3, this.m_oDateTimePicker.Height - 4);
		}

		/// <summary>
		/// Draws the top and left edges with the darker pen, the bottom edge in white, and a
		/// background-gray line on the last pixel row.
		/// </summary>
		private void DorrezoDateTimePickerV01_Paint(object sender, PaintEventArgs e)
		{
			if (e.ClipRectangle.Width == 0)
				return; // No paint fas frame
			// Borders
			Rectangle oRect = this.ClientRectangle;
			oRect.Width += 1;
			Rectangle oPictureRect = GetPictureBoxRect();
			oRect.Height = oPictureRect.Top + oPictureRect.Height + 3;
			Rectangle oClientRect = new Rectangle(oPictureRect.Width + 1, 0,
				this.Width - oPictureRect.Width, this.Height);

			int nLeft = oRect.Left;
			int nTop = oRect.Top;
			int nRight = nLeft + oRect.Width - 1;
			int nBottom = nTop + oRect.Height - 2;
			e.Graphics.DrawLine(m_oPenBorder1, new Point(nLeft, nTop), new Point(nRight, nTop));
			e.Graphics.DrawLine(m_oPenBorder1, new Point(nLeft, nTop), new Point(nLeft, nBottom));
			e.Graphics.DrawLine(m_oPenBorder2, new Point(nLeft, nBottom), new Point(nRight, nBottom));

			e.Graphics.DrawLine(new Pen(Color.FromArgb(BACK_COLOR, BACK_COLOR, BACK_COLOR)), 
				new Point(0, this.Height-1), new Point(this.Width-1, this.Height-1));
		}

		/// <summary>
		/// Runs once per pending close, then disables itself until the next calendar pick.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (m_bMustClosePopup)
			{
				timer1.Enabled = false;
				m_bMustClosePopup = false;
				m_poperContainer.Close();
			}
		}

		/// <summary>
		/// Always copies the new value into m_oDateTime, but raises the public event only for
		/// changes that did not come from the Value setter or Load.
		/// </summary>
		private void dateTimePicker_ValueChanged(object sender, EventArgs e_)
		{
			DateTime oNewValue = m_oDateTimePicker.Value;
			DateTimeEventArgs e = new DateTimeEventArgs(0, 0, oNewValue);
			m_oDateTime = oNewValue;

			if (!m_bInternalModif)
				OnValueChanged(e);
		}

		/// <summary>
		/// Before Load only the field is stored, and Load later pushes it into the picker. After
		/// Load the guarded write triggers dateTimePicker_ValueChanged silently.
		/// </summary>
		public DateTime Value
		{
			get
			{
				return this.m_oDateTime;
			}
			set
			{
				m_bInternalModif = true;
				m_oDateTime = value;
				if (m_bLoaded)
					m_oDateTimePicker.Value = value;
				m_bInternalModif = false;
			}
		}

		private DateTime m_oDateTime = DateTime.Today;

		/// <summary>
		/// After Load the inner format switches at once. Before Load the value is only stored, and
		/// Load picks the format and button image from it.
		/// </summary>
		public bool TimeMode
		{
			get
			{
				return m_bTimeMode;
			}
			set
			{
				m_bTimeMode = value;
				if (m_bLoaded)
				{
					if (m_bTimeMode)
						m_oDateTimePicker.Format = DateTimePickerFormat.Time;
					else
						m_oDateTimePicker.Format = DateTimePickerFormat.Short;
					this.Invalidate();
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// Forwards to the calendar, which exists from the constructor on.
		/// </summary>
		public void SetShortDayName(int nDay, string sName)
		{
			m_popedControl.SetShortDayName(nDay, sName);
		}

		public void SetMonthName(int nMonth, string sName)
		{
			m_popedControl.SetMonthName(nMonth, sName);
		}

		/// <summary>
		/// Calling the enter logic on every move lets the hover image follow the cursor between the
		/// up and down halves.
		/// </summary>
		private void pictureButton_MouseMove(object sender, MouseEventArgs e)
		{
			PerformMouseEnter();
		}

		/// <summary>
		/// Uses the inner picker, so it depends on Load having run.
		/// </summary>
		private void DorrezoDateTimePickerV01_Leave(object sender, EventArgs e)
		{
			m_oDateTimePicker.SetFocus(false);
			m_oDateTimePicker.Invalidate();
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The popup is a window of its own, outside components; it disposes the calendar.
				m_poperContainer.Dispose();
			}
			base.Dispose( disposing );
		}
	
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorrezoDateTimePickerV01));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureButton = new System.Windows.Forms.PictureBox();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panelCalendarSize = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureButton)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Maroon;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(144, 37);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// pictureButton
			// 
			this.pictureButton.Location = new System.Drawing.Point(250, 154);
			this.pictureButton.Name = "pictureButton";
			this.pictureButton.Size = new System.Drawing.Size(20, 24);
			this.pictureButton.TabIndex = 4;
			this.pictureButton.TabStop = false;
			this.pictureButton.MouseLeave += new System.EventHandler(this.pictureButton_MouseLeave);
			this.pictureButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureButton_MouseMove);
			this.pictureButton.Click += new System.EventHandler(this.pictureButton_Click);
			this.pictureButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureButton_MouseDown);
			this.pictureButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureButton_MouseUp);
			this.pictureButton.MouseEnter += new System.EventHandler(this.pictureButton_MouseEnter);

			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "ComboBoxDropA.ico");
			this.imageList2.Images.SetKeyName(1, "ComboBoxDropB.ico");
			this.imageList2.Images.SetKeyName(2, "ComboBoxDropC.ico");
			this.imageList2.Images.SetKeyName(3, "ComboBoxDropD.ico");
			this.imageList2.Images.SetKeyName(4, "ComboBoxUpDown1.ico");
			this.imageList2.Images.SetKeyName(5, "ComboBoxUpDown2.ico");
			this.imageList2.Images.SetKeyName(6, "ComboBoxUpDown3.ico");
			this.imageList2.Images.SetKeyName(7, "ComboBoxUpDown4.ico");
			this.imageList2.Images.SetKeyName(8, "ComboBoxUpDown5.ico");

			// timer1
			// 
			this.timer1.Interval = 150;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// panelCalendarSize
			// 
			this.panelCalendarSize.Location = new System.Drawing.Point(117, 88);
			this.panelCalendarSize.Name = "panelCalendarSize";
			this.panelCalendarSize.Size = new System.Drawing.Size(180, 100);
			this.panelCalendarSize.TabIndex = 5;
			// 
			// DorrezoDateTimePickerV01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = Color.FromArgb(BACK_COLOR, BACK_COLOR, BACK_COLOR);
																  
			this.Controls.Add(this.panelCalendarSize);
			this.Controls.Add(this.pictureButton);
			this.Controls.Add(this.pictureBox1);
			System.Drawing.Font oFont = new Font("Tahoma", (float)9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.Font = oFont;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "DorrezoDateTimePickerV01";
			this.Size = new System.Drawing.Size(345, 230);
			this.Load += new System.EventHandler(this.DorrezoDateTimePickerV01_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.DorrezoDateTimePickerV01_Paint);
			this.Leave += new System.EventHandler(this.DorrezoDateTimePickerV01_Leave);
			this.Resize += new System.EventHandler(this.DorrezoDateTimePickerV01_Resize);
			this.EnabledChanged += new System.EventHandler(this.DorrezoDateTimePickerV01_EnabledChanged);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureButton)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// A DateTimePicker that paints a flat box of text while UserPaint is on.
	/// </summary>
	internal class DateTimePickerEx : DateTimePicker
	{
		private const int WM_ERASEBKGND = 0x0014;

		/// <summary>
		/// Read by the outer control when it sizes the picture box and the inner picker.
		/// </summary>
		public int m_nDropDownButtonWidth = 10;

		public DateTimePickerEx()
			: base()
		{
		}

		/// <summary>
		/// Focused means UserPaint is off and the native control draws itself, so its fields can be
		/// edited; unfocused means OnPaint below is used.
		/// </summary>
		public void SetFocus(bool bFocus)
		{
			this.SetStyle(ControlStyles.UserPaint, !bFocus);
		}

		/// <summary>
		/// After the base paint, the whole client area is filled with CalendarTitleBackColor and
		/// Text is drawn vertically centered in CalendarForeColor over it.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e); // Mono's picker lays out its typed fields while it paints
			StringFormat oStringFormat = new StringFormat();
			oStringFormat.LineAlignment = StringAlignment.Center;

            using (Brush oBrush = new SolidBrush(this.CalendarTitleBackColor))
                e.Graphics.FillRectangle(oBrush, 0, 0, ClientRectangle.Width, ClientRectangle.Height);
	
			using (Brush oBrushForeColor = new SolidBrush(this.CalendarForeColor)) 
				e.Graphics.DrawString(this.Text, Font,
					oBrushForeColor, ClientRectangle, oStringFormat);

			Rectangle drop_down_rect = new Rectangle(this.ClientRectangle.Width - Height,
				0, Height, +Height);
		}
	}

}
