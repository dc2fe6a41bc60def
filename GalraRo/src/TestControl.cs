/*
 * Draws a combo-box style selector by hand: a dark box with the selected item's text and optional
 * image, and a bitmap drop button on the right. A click opens a list box inside a popup container,
 * which is refilled from the control's own item list each time. Choices made in the list box come
 * back through its SelectedIndexChanged handler, which updates the index or the checks and then
 * raises this control's SelectedIndexChanged. In check-box mode the box shows the checked items
 * instead of the selection. In label mode only the plain background is filled, and clicks and keys
 * do nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms.Design.Behavior;
using GalraRo.Properties;
using VstPublicDelegates;

namespace GalraRo
{
	/// <summary>
	/// The nested designer adds a text baseline snap line, and SelectedIndexChanged is the event
	/// the designer opens by default.
	/// </summary>
	[Designer(typeof(TestControl.UserControlDesigner))]
	[DefaultEvent("SelectedIndexChanged")]
	public class TestControl : UserControl
	{
		public event EventHandler EnterKey;
		protected virtual void OnEnterKey(EventArgs e)
		{
			if (EnterKey != null)
			{
				EnterKey(this, e);
			}
		}

		public event EventHandler EscKey;
		protected virtual void OnEscKey(EventArgs e)
		{
			if (EscKey != null)
			{
				EscKey(this, e);
			}
		}

		public event SimpleEventHandler SelectedIndexChanged;
		protected virtual void OnSelectedIndexChanged(SimpleEventArgs e)
		{
			if (SelectedIndexChanged != null)
			{
				SelectedIndexChanged(this, e);
			}
		}

		/// <summary>
		/// The darker pen draws the top and left edges, and the white pen draws the row just above
		/// the bottom edge.
		/// </summary>
		private Pen m_oPenBorder1 = new Pen(Color.FromArgb(172, 168, 153));
		private Pen m_oPenBorder2 = new Pen(Color.FromArgb(255, 255, 255));

		/// <summary>
		/// Set by Enter and cleared by Leave; while true and no popup is open, the text area gets
		/// the highlight inset.
		/// </summary>
		private bool m_bFocused = false;
		/// <summary>
		/// True from OpenDropDown until the popup's PopupClosed fires; it hides the focus highlight
		/// while the list is shown.
		/// </summary>
		private bool m_bDropped = false;
		/// <summary>
		/// Set only when a press passes CanDropDownNow; mouse-up opens the popup only if it is set.
		/// </summary>
		private bool m_bMouseDown = false;
		private Color m_oBoxColor = Color.FromArgb(60, 60, 60);
		private int m_nDropWidth = 21;
		private int m_nDropHeight = 24;
		/// <summary>
		/// 0 is normal, 1 is hover and 2 is pressed; these pick ComboBoxDropA, B and C, and any
		/// other value picks D.
		/// </summary>
		private int m_nImageIdx = 0;
		/// <summary>
		/// -1 means no selection; the value is not range-checked here, so painting checks it
		/// against the list.
		/// </summary>
		private int m_nSelectedIndex = -1;
		private int m_nMaxDropHeight = 250;
		/// <summary>
		/// Shown in check-box mode when no item is checked.
		/// </summary>
		private string m_sNoneString = "None";

		/// <summary>
		/// Both are created on the first drop-down and then reused.
		/// </summary>
		private DorrezoListBoxV01 m_oListBox = null;
		private PoperContainer m_poperContainer = null;

		/// <summary>
		/// Stays null until the first AddString, so every reader checks for null.
		/// </summary>
		private List<DorrezoComboBoxItem> m_oList = null;
		private ImageList m_oImageList = null;

		private bool m_bCanShowHScrollbar = false;
		private bool m_bCheckBoxMode = false;
		private bool m_bLabelMode = false;

		/// <summary>
		/// Set by the Load handler; Resize and several setters repaint only after that.
		/// </summary>
		private bool m_bLoaded = false;

		private IContainer components;

		public TestControl()
		{
			InitializeComponent();

			// The button size comes from the first drop bitmap, and PaintDropButton slices all
			// four bitmaps using these sizes.
			m_nDropWidth = Resources.ComboBoxDropA.Width;
			m_nDropHeight = Resources.ComboBoxDropA.Height;
		}

		private void TestControl_Load(object sender, EventArgs e)
		{
			m_bLoaded = true;
		}

		private void TestControl_Resize(object sender, EventArgs e)
		{
			if (m_bLoaded)
			{
				Refresh();
			}
		}

		/// <summary>
		/// Clear the list
		/// </summary>
		public void Clear()
		{
			// The selected index is kept and nothing is repainted; a stale index is drawn as empty
			// text.
			if (m_oList != null)
			{
				m_oList.Clear();
			}
		}

		public void AddString(string sText)
		{
			// -1 means the item has no image.
			AddString(sText, -1);
		}

		public void AddString(string sText, int nImageIndex)
		{
			if (m_oList == null)
			{
				m_oList = new List<DorrezoComboBoxItem>();
			}

			// Add the item
			m_oList.Add(new DorrezoComboBoxItem(sText, nImageIndex));
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (m_bLabelMode)
			{
				e.Graphics.FillRectangle(new SolidBrush(BackColor), e.ClipRectangle);
				return;
			}

			// The text area is on the left and the button strip on the right; with Width 120 and a
			// 21-pixel button, rc is 0..98 and the button starts at x 99.
			Rectangle rc = new Rectangle(0, 0, Width - m_nDropWidth, Height);
			Rectangle rc2 = new Rectangle(rc.Width, 0, m_nDropWidth, Height);
			Color brdColor = Color.Gray;


			if (m_bFocused && !m_bDropped)
			{
				// The highlight is inset 3 pixels at the top-left and ends 2 pixels in from the
				// right and 4 from the bottom; for a 99x24 area it is a 94x17 rectangle at 3,3.
				e.Graphics.FillRectangle(new SolidBrush(m_oBoxColor), rc);
				Rectangle rcChild = rc;
				rcChild.X += 3;
				rcChild.Y += 3;
				rcChild.Width -= 5;
				rcChild.Height -= 7;
				e.Graphics.FillRectangle(new SolidBrush(SystemColors.Highlight), rcChild);
			}
			else
				e.Graphics.FillRectangle(new SolidBrush(m_oBoxColor), rc);


			// Draw the borders
			// Normal mode
			int ll = rc.Left;
			int ul = rc.Top;
			int rl = ll + rc.Width - 1;
			int bl = ul + rc.Height - 1;

			e.Graphics.DrawLine(m_oPenBorder1, new Point(ll, ul), new Point(rl, ul));
			e.Graphics.DrawLine(m_oPenBorder1, new Point(ll, ul), new Point(ll, bl));

			e.Graphics.DrawLine(m_oPenBorder2, new Point(ll, bl - 1), new Point(rl, bl - 1));
			// The last row is painted in BackColor, so the white line above it is the visible
			// bottom edge.
			e.Graphics.DrawLine(new Pen(BackColor), new Point(ll, bl), new Point(rl, bl));

			PaintDropButton(e);
		}

		/// <summary>
		/// Stretches the bitmap vertically. Its top 3 rows are copied, rows 3 to 5 are stretched
		/// from y 3 to the bottom, and then the bitmap's last 3 rows overwrite the bottom 3.
		/// Finally the 15x12 arrow taken from (3,6) is centered; with h 30 it goes at y 9.
		/// </summary>
		private void PaintDropButton(PaintEventArgs e)
		{
			int left = Width - m_nDropWidth;
			int lBmp = m_nDropWidth;
			int hBmp = m_nDropHeight;
			int h = Height;
			Image img;
			if (m_nImageIdx == 0)
				img = Properties.Resources.ComboBoxDropA.ToBitmap();
			else if (m_nImageIdx == 1)
				img = Properties.Resources.ComboBoxDropB.ToBitmap();
			else if (m_nImageIdx == 2)
				img = Properties.Resources.ComboBoxDropC.ToBitmap();
			else
				img = Properties.Resources.ComboBoxDropD.ToBitmap();

			// Draw the upper portion
			Rectangle rcImage = new Rectangle(0, 0, lBmp, 3);
			Rectangle rcDraw = new Rectangle(left, 0, lBmp, 3);
			e.Graphics.DrawImage(img, rcDraw, rcImage, GraphicsUnit.Pixel);

			// Fill in in middle portion
			rcImage = new Rectangle(0, 3, lBmp, 3);
			rcDraw = new Rectangle(left, 3, lBmp, h - 3);
			e.Graphics.DrawImage(img, rcDraw, rcImage, GraphicsUnit.Pixel);

			// Draw the bottom portion
			rcImage = new Rectangle(0, hBmp - 3, lBmp, 3);
			rcDraw = new Rectangle(left, h - 3, lBmp, 3);
			e.Graphics.DrawImage(img, rcDraw, rcImage, GraphicsUnit.Pixel);

			// Draw the drop bitmap itself
			rcImage = new Rectangle(3, 6, 15, 12);
			int y = (h / 2) - 6;
			rcDraw = new Rectangle(left + 3, y, 15, 12);
			e.Graphics.DrawImage(img, rcDraw, rcImage, GraphicsUnit.Pixel);
		}

		private void TestControl_Paint(object sender, PaintEventArgs e)
		{
			// The text rectangle is inset 3 pixels on each side and leaves out the button; with
			// Width 120, Height 24 and a 21-pixel button it is 93x18 at 3,3.
			Rectangle rc = new Rectangle(3, 3, this.Width - this.m_nDropWidth - 6, this.Height - 6);
			string s = "";
			int nImage = -1;

			// Set the text
			if (m_oList != null)
			{
				// An out-of-range index leaves the text empty and uses no image.
				if (m_nSelectedIndex >= 0 && m_nSelectedIndex < m_oList.Count)
				{
					s = m_oList[m_nSelectedIndex].Text;
					nImage = m_oList[m_nSelectedIndex].ImageIndex;
				}

				// Check the image index is in range
				if (nImage != -1)
				{
					// With no image list, or an index outside it, only the text is drawn.
					if (m_oImageList == null)
					{
						nImage = -1;
					}
					else if (nImage < 0 || nImage >= m_oImageList.Images.Count)
					{
						nImage = -1;
					}
				}
			}

			StringFormat sf = new StringFormat(StringFormat.GenericDefault);
			sf.Trimming = StringTrimming.None;
			sf.FormatFlags = StringFormatFlags.NoWrap;
			sf.LineAlignment = StringAlignment.Center;

			// The selection is ignored here: the checked item texts are joined in list order, for
			// example "A; C". The none string is used only when a list exists, so with no list the
			// text stays empty.
			if (m_bCheckBoxMode)
			{
				s = "";

				if (m_oList != null)
				{
					for (int i = 0, ilen = m_oList.Count; i < ilen; i++)
					{
						if (m_oList[i].Checked)
						{
							if (s != "")
							{
								s += "; ";
							}

							s += m_oList[i].Text;
						}
					}

					if (s == "")
					{
						s = m_sNoneString;
					}
				}

				e.Graphics.DrawString(s, this.Font, new SolidBrush(this.ForeColor), rc, sf);

				return;
			}

			// Draw the image and the text
			if (nImage != -1)
			{
				// Calculate the rectangle for the image
				Size sz = m_oImageList.ImageSize;

				// The image is centered vertically, and y is clamped to 0 when the image is taller
				// than the area.
				int yy = (rc.Height - sz.Height) / 2;

				if (yy < 0)
				{
					yy = 0;
				}

				int left = 2;

				// Draw the image
				this.m_oImageList.Draw(e.Graphics, rc.Left + left, rc.Top + yy, nImage);

				// Calculate the rectangle for the text
				Rectangle rcText = rc;
				// The text moves right by the image width plus 2 pixels on each side; a 16-pixel
				// image starts the text 20 pixels in. The width is kept at 1 or more.
				int xShift = sz.Width + (left * 2);
				rcText.X += xShift;

				int iShi = rcText.Width - xShift;

				if (iShi < 1)
				{
					iShi = 1;
				}

				rcText.Width = iShi;

				// Draw the text
				e.Graphics.DrawString(s, this.Font, new SolidBrush(this.ForeColor), rcText, sf);
			}
			else // Draw the text only
			{
				e.Graphics.DrawString(s, this.Font, new SolidBrush(this.ForeColor), rc, sf);
			}
		}

		private void TestControl_MouseEnter(object sender, EventArgs e)
		{
			m_nImageIdx = 1;
			Refresh();
		}

		private void TestControl_MouseLeave(object sender, EventArgs e)
		{
			m_nImageIdx = 0;
			Refresh();
		}

		private void TestControl_MouseDown(object sender, MouseEventArgs e)
		{
			PerformMouseDown();
		}

		private void TestControl_MouseUp(object sender, MouseEventArgs e)
		{
			PerformMouseUp();
		}

		/// <summary>
		/// The press is not armed when CanDropDownNow refuses, so a click that just closed the
		/// popup does not show the pressed bitmap.
		/// </summary>
		private void PerformMouseDown()
		{
			if (CanDropDownNow())
			{
				m_bMouseDown = true;
				m_nImageIdx = 2;
				Refresh();
			}
		}

		private void PerformMouseUp()
		{
			// Releasing the button inside the control opens the popup only if the press was armed;
			// releasing it outside resets the normal bitmap. The armed flag is cleared in either
			// case.
			if (this.RectangleToScreen(this.ClientRectangle).Contains(MousePosition))
			{
				if (m_bMouseDown == true)
				{
					m_nImageIdx = 1;
					Refresh();
					
					OpenDropDown();
				}
			}
			else
			{
				m_nImageIdx = 0;
				Refresh();
			}

			m_bMouseDown = false;
		}

		[DefaultValue(false)]
		[Description("The drop-down list can show a horizontal scrollbar.")]
		public bool CanShowHScrollbar
		{
			get
			{
				return m_bCanShowHScrollbar;
			}
			set
			{
				// Copied to the list box each time the popup opens.
				m_bCanShowHScrollbar = value;
			}
		}

		[Description("Gets or sets the maximum height of the drop-down list.")]
		[DefaultValue(250)]
		public int MaxDropHeight
		{
			get
			{
				return m_nMaxDropHeight;
			}
			set
			{
				// Used as the height cap in OpenDropDown before the final fitting step.
				m_nMaxDropHeight = value;
			}
		}

		/// <summary>
		/// This function was created to avoid mouse flickering
		/// 
		/// </summary>
		/// <returns></returns>
		bool CanDropDownNow()
		{
			// Label mode never drops down.
			if (m_bLabelMode)
			{
				return false;
			}

			// The click that closes the popup reaches this control within 100 ms, so comparing
			// against the popup's last close time keeps that click from reopening it. Before any
			// popup exists, the close time counts as 0.
			long lngCurrTime = Environment.TickCount;
			long lngPrevClosedTime = 0;

			if (m_poperContainer != null)
			{
				lngPrevClosedTime = m_poperContainer.GetLastCloseTime();
			}

			// Check for mouse clicking when the popup is already open.
			//
			long lngDiff = lngCurrTime - lngPrevClosedTime;

			if (lngDiff < 100)
			{
				// Do not open the popup, because it was just closed in the
				// last 100 milliseconds.
				return false;
			}

			return true;
		}

		void OpenDropDown()
		{
			// This is checked again because a few milliseconds pass between mouse-down and
			// mouse-up.
			if (!CanDropDownNow())
			{
				return;
			}
			
			// These settings are applied only when the list box is created. Later changes reach it
			// only through the ImageList and CheckBoxMode setters.
			if (m_oListBox == null)
			{
				m_oListBox = new DorrezoListBoxV01();
				m_oListBox.PopupMode = true;
				m_oListBox.Size = new Size(180, 300);
				m_oListBox.Font = this.Font;
				m_oListBox.HotTrack = true;
				m_oListBox.SelectedIndexChanged += m_oListBox_SelectedIndexChanged;
				m_oListBox.SetImageList(ref m_oImageList);
				m_oListBox.CheckBoxMode = m_bCheckBoxMode;
			}

			// Refilled on every open, so items added since the last open appear and checks start
			// from m_oList.
			FillListBox();
			m_oListBox.SelectedIndex = m_nSelectedIndex;
			m_oListBox.HotItem = m_nSelectedIndex;

			// Calculate the size
			int height = 0;
			
			// wide display
			m_oListBox.CanShowHScrollbar = m_bCanShowHScrollbar;
			
			// Calculate the max height it can fit
			height = m_oListBox.GetMaxFittingHeight() + 2;

			// Maximum height limit
			if (height > m_nMaxDropHeight)
			{
				// For example, a fitting height of 400 becomes 402 with the border and is then
				// capped to 250.
				height = m_nMaxDropHeight;
			}

			// Minimum is 19
			if (height < 21 - 2)
			{
				// The minimum is 19 pixels.
				height = (21 - 2);
			}

			// Set the height to max
			m_oListBox.Height = height;
			// The capped height is applied first, and GetFittingHeight is then read from the list
			// box at that height, with 2 added as before.
			m_oListBox.Height = m_oListBox.GetFittingHeight() + 2;

			// Size the width to be the width of the text box
			m_oListBox.Width = Width;

			if (m_poperContainer == null)
			{
				// Created once around the list box; its PopupClosed clears the dropped state.
				m_poperContainer = new PoperContainer(m_oListBox);
				m_poperContainer.PopupClosed += m_poperContainer_PopupClosed;
			}

			// The flag is set before Show so the repaint drops the focus highlight.
			m_bDropped = true;

			m_poperContainer.Show(this);
			m_oListBox.Focus();
			Refresh();
		}

		void m_poperContainer_PopupClosed(object sender, EventArgs e)
		{
			m_bDropped = false;
			Refresh();
		}

		// This event is fired from the contained ListBox
		void m_oListBox_SelectedIndexChanged(object sender, SimpleEventArgs e)
		{
			// In check-box mode the checks are copied back for the items both lists have. The
			// popup stays open and no event is raised.
			if (m_bCheckBoxMode)
			{
				if (m_oList == null)
				{
					return;
				}

				int listBoxSize = m_oListBox.GetCount();

				if (listBoxSize > m_oList.Count)
				{
					listBoxSize = m_oList.Count;
				}

				for (int i = 0; i < listBoxSize; i++)
				{
					// Get the check status
					bool bChecked = m_oListBox.GetCheck(i);
					// Set to the local list
					m_oList[i].Checked = bChecked;
				}

				// Refresh itself
				Refresh();
				return;
			}

			bool bSelectedNewItem = false;

			// nParam1 carries the chosen index. The popup closes even if the same item is chosen
			// again, but the event fires only when the index changes.
			int n = (int)e.nParam1;

			if (n != m_nSelectedIndex)
			{
				bSelectedNewItem = true;
				m_nSelectedIndex = n;
			}

			// Close the poper container
			if (m_poperContainer != null)
			{
				m_poperContainer.Close(); // Allow immediate dropping
			}

			// Refresh itself
			if (bSelectedNewItem)
			{
				Refresh();

				SimpleEventArgs eventargs = new SimpleEventArgs((int)m_nSelectedIndex, 0);
				OnSelectedIndexChanged(eventargs);
			}
		}

		void FillListBox()
		{
			// When either one is null the list box keeps whatever it already holds.
			if (m_oListBox == null || m_oList == null)
			{
				return;
			}

			int lIdx = m_oList.Count;
			m_oListBox.Clear();

			for (int i = 0; i < lIdx; i++)
			{
				// Add the item
				m_oListBox.Add(m_oList[i].Text, m_oList[i].ImageIndex, m_oList[i].Checked);
			}
		}

		private void TestControl_Enter(object sender, EventArgs e)
		{
			m_bFocused = true;
			Refresh();
		}

		private void TestControl_Leave(object sender, EventArgs e)
		{
			m_bFocused = false;
			Refresh();
		}

		/// <summary>
		/// The arrow keys are claimed as input so KeyDown receives them instead of moving focus.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;

				default:
					return base.IsInputKey(keyData);
			}
		}

		private void TestControl_KeyDown(object sender, KeyEventArgs e)
		{
			if (m_bLabelMode)
			{
				return;
			}

			// Enter and Escape only raise events. Down and Right step forward and stop at the last
			// item, so -1 goes to 0; Up and Left stop at 0. This also applies in check-box mode.
			if (e.KeyCode == Keys.Enter)
			{
				EventArgs eventargs = new EventArgs();
				OnEnterKey(eventargs);
			}
			else if (e.KeyCode == Keys.Escape)
			{
				EventArgs eventargs = new EventArgs();
				OnEscKey(eventargs);
			}
			else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
			{
				if (m_oList == null)
				{
					return;
				}

				int listCnt = m_oList.Count;
				int n = m_nSelectedIndex + 1;

				if (n < listCnt)
				{
					m_nSelectedIndex = n;
					Refresh();

					SimpleEventArgs eventargs = new SimpleEventArgs((int)m_nSelectedIndex, 0);
					OnSelectedIndexChanged(eventargs);
				}
			}
			else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
			{
				if (m_oList == null)
				{
					return;
				}

				int n = m_nSelectedIndex - 1;

				if (n >= 0)
				{
					m_nSelectedIndex = n;
					Refresh();

					SimpleEventArgs eventargs = new SimpleEventArgs((int)m_nSelectedIndex, 0);
					OnSelectedIndexChanged(eventargs);
				}
			}
		}

		public int SelectedIndex
		{
			get
			{
				return m_nSelectedIndex;
			}
			set
			{
				// No range check and no SelectedIndexChanged event; painting ignores an index out
				// of range.
				m_nSelectedIndex = value;

				if (m_bLoaded)
				{
					Refresh();
				}
			}
		}

		public int GetCount()
		{
			if (m_oList == null)
			{
				return 0;
			}

			return m_oList.Count;
		}

		public ImageList ImageList
		{
			get
			{
				return m_oImageList;
			}
			set
			{
				m_oImageList = value;

				if (m_oListBox != null)
				{
					// The list box receives the field by reference.
					m_oListBox.SetImageList(ref m_oImageList);
				}
			}
		}

		/// <summary>
		/// Get a string in the list
		/// </summary>
		/// <param name="nIndex"></param>
		/// <returns></returns>
		public string GetString(int nIndex)
		{
			if (m_oList == null)
			{
				return "";
			}

			if (nIndex < 0 || nIndex >= m_oList.Count)
			{
				return "";
			}

			return m_oList[nIndex].Text;
		}

		/// <summary>
		/// Get or Set the LabelMode Property
		/// </summary>
		[DefaultValue(false)]
		[Browsable(true)]
		[Description("Display the textbox as a locked label")]
		[Category("Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]

		public bool LabelMode
		{
			get
			{
				return m_bLabelMode;
			}
			set
			{
				m_bLabelMode = value;

				if (m_bLoaded)
				{
					Refresh();
				}
			}
		}

		public bool CheckBoxMode
		{
			get
			{
				return m_bCheckBoxMode;
			}
			set
			{
				m_bCheckBoxMode = value;

				if (m_oListBox != null)
				{
					m_oListBox.CheckBoxMode = value;
				}

				if (m_bLoaded)
				{
					Refresh();
				}
			}
		}

		public void SetCheck(int nIndex, bool bChecked)
		{
			// Checks are kept in the local list, from which every drop-down refills the list box.
			if (!m_bCheckBoxMode)
			{
				return;
			}

			// An index outside m_oList is skipped here but is still passed on to the list box.
			if (m_oList != null && nIndex >= 0 && nIndex < m_oList.Count)
			{
				m_oList[nIndex].Checked = bChecked;
			}

			if (m_oListBox != null)
			{
				m_oListBox.SetCheck(nIndex, bChecked);
			}

			if (m_bLoaded)
			{
				Refresh();
			}
		}

		public bool GetCheck(int nIndex)
		{
			if (!m_bCheckBoxMode)
			{
				return false;
			}

			if (m_oListBox != null)
			{
				// The state is read from the list box, not from m_oList, so this returns false
				// until the first drop-down even after SetCheck.
				return m_oListBox.GetCheck(nIndex);
			}

			return false;
		}

		/// <summary>
		/// Same rules as SetCheck: bit i is item i, for the first 64 items; the mask is passed to
		/// the list box unchanged.
		/// </summary>
		public void SetChecks(ulong nCheckBitMask)
		{
			if (!m_bCheckBoxMode)
			{
				return;
			}

			for (int i = 0; m_oList != null && i < m_oList.Count && i < 64; i++)
			{
				m_oList[i].Checked = ((nCheckBitMask >> i) & 1) != 0;
			}

			if (m_oListBox != null)
			{
				m_oListBox.SetChecks(nCheckBitMask);
			}

			if (m_bLoaded)
			{
				Refresh();
			}
		}

		public ulong GetChecks()
		{
			if (!m_bCheckBoxMode)
			{
				return 0;
			}

			if (m_oListBox != null)
			{
				// Like GetCheck, this reads the list box and returns 0 before the first drop-down.
				return m_oListBox.GetChecks();
			}

			return 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Turns on double buffering, sets the dark colors and the font, and wires all the handlers
		/// used above.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TestControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "TestControl";
			this.Size = new System.Drawing.Size(274, 259);
			this.Load += new System.EventHandler(this.TestControl_Load);
			this.MouseLeave += new System.EventHandler(this.TestControl_MouseLeave);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TestControl_Paint);
			this.Leave += new System.EventHandler(this.TestControl_Leave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TestControl_MouseDown);
			this.Resize += new System.EventHandler(this.TestControl_Resize);
			this.Enter += new System.EventHandler(this.TestControl_Enter);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TestControl_MouseUp);
			this.MouseEnter += new System.EventHandler(this.TestControl_MouseEnter);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TestControl_KeyDown);
			this.ResumeLayout(false);
		}

		#region for Designer only

		internal class UserControlDesigner : ControlDesigner
		{
			public override bool ParticipatesWithSnapLines
			{
				get
				{
					return true;
				}
			}

			public override IList SnapLines
			{
				get
				{
					List<SnapLine> lst = new List<SnapLine>();
					// Copies the default snap lines and adds a text baseline 17 pixels down.
					int lIdx = base.SnapLines.Count;

					for (int i = 0; i < lIdx; i++)
					{
						SnapLine curLine = (SnapLine)base.SnapLines[i];
						lst.Add(curLine);
					}

					lst.Add(new SnapLine(SnapLineType.Baseline, 17));

					return lst;
				}
			}
		}

		#endregion
	}
}
