/*
 * Builds the whole box in code in the private constructor, laying it out top-down from measured
 * text heights. Each button captures its answer and passes it to Answer, which records it in
 * m_bResult and closes the form. ShowModal creates the box, shows it modally, reads m_bResult
 * after ShowDialog returns and then disposes it. Button captions are static, so Init must run
 * before the boxes that should use them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VstPublicEnums;

namespace GalraRo
{
    /// <summary>
    /// The message box of every dialog: a title, a description and an icon. Icon 1 asks a
    /// question with Yes and No; any other icon shows an OK button. ShowModal waits for the user
    /// and answers true for Yes or OK, false for No or a box closed otherwise. Icons 1 to 4 are the
    /// MsgBoxIcon skins, other numbers show no icon.
    /// </summary>
    public class MsgBox : Form
    {
        /// <summary>
        /// Only the question and warning icons are named. Icons 3 and 4 are used as plain numbers.
        /// </summary>
        public enum MsgIcons
        {
            MSGICON_QUESTION = 1,
            MSGICON_WARNING = 2
        }

        /// <summary>
        /// The fixed client width. All horizontal positions are computed from it.
        /// </summary>
        const int BOX_WIDTH = 420;
        const int BUTTON_WIDTH = 90;
        const int BUTTON_HEIGHT = 38;
        const int MARGIN = 12;

        /// <summary>
        /// Shared by every box and changed only by Init.
        /// </summary>
        static string s_sYes = "Yes";
        static string s_sNo = "No";
        static string s_sOk = "OK";

        /// <summary>
        /// Only Answer sets this, so a box closed any other way keeps false.
        /// </summary>
        private bool m_bResult = false;

        /// <summary>
        /// Captions of the buttons, from the caption files; they apply to the boxes shown after.
        /// </summary>
        public static void Init(string sYes, string sNo, string sOk)
        {
            s_sYes = sYes;
            s_sNo = sNo;
            s_sOk = sOk;
        }

        /// <summary>
        /// The box is centred on the form of oOwner. In embedded mode it has no control box, as
        /// the embedded dialogs.
        /// </summary>
        public static bool ShowModal(string sTitle, string sDescription, int nIcon, Control oOwner, bool bEmbedded)
        {
            // The using block is needed because a form shown with ShowDialog is not disposed when
            // it closes. The result is read before disposal.
            using (MsgBox oBox = new MsgBox(sTitle, sDescription, nIcon, bEmbedded))
            {
                // CenterParent is used only when an owning form is found; otherwise the
                // constructor's CenterScreen applies.
                Form oOwnerForm = (oOwner != null) ? oOwner.FindForm() : null;
                if (oOwnerForm != null)
                {
                    oBox.StartPosition = FormStartPosition.CenterParent;
                    oBox.ShowDialog(oOwnerForm);
                }
                else
                {
                    oBox.ShowDialog();
                }
                return oBox.m_bResult;
            }
        }

        public static bool ShowModal(string sTitle, string sDescription, int nIcon, bool bEmbedded)
        {
            return ShowModal(sTitle, sDescription, nIcon, null, bEmbedded);
        }

        /// <summary>
        /// The style's numeric value is used as the icon number, so it selects both the icon and
        /// the buttons.
        /// </summary>
        public static bool ShowModal(string sTitle, string sDescription, MsgBoxStyle nStyle, bool bEmbedded)
        {
            return ShowModal(sTitle, sDescription, (int)nStyle, null, bEmbedded);
        }

        private MsgBox(string sTitle, string sDescription, int nIcon, bool bEmbedded)
        {
            this.Text = sTitle;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            // Hiding the control box also removes the title-bar close button.
            this.ControlBox = !bEmbedded;
            this.BackColor = Color.FromArgb(99, 99, 99);
            this.ForeColor = Color.White;
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular);

            int nTextLeft = MARGIN;
            // With an icon, the text moves right by 32 + MARGIN = 44 pixels.
            if (nIcon >= 1 && nIcon <= 4)
            {
                PictureBox oIcon = new PictureBox();
                oIcon.Name = "pictureIcon";
                oIcon.Location = new Point(MARGIN, MARGIN);
                oIcon.Size = new Size(32, 32);
                oIcon.SizeMode = PictureBoxSizeMode.CenterImage;
                oIcon.Image = GetIconImage(nIcon);
                this.Controls.Add(oIcon);
                nTextLeft += 32 + MARGIN;
            }

            // With an icon, the text starts at 56 and is 420 - 56 - 12 = 352 wide; without one, it
            // starts at 12 and is 396 wide.
            int nTextWidth = BOX_WIDTH - nTextLeft - MARGIN;
            Label oTitle = new Label();
            oTitle.Name = "labelTitle";
            oTitle.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            oTitle.Text = sTitle;
            oTitle.Location = new Point(nTextLeft, MARGIN);
            // Height 0 with WordBreak measures the height of the title wrapped to nTextWidth.
            oTitle.Size = new Size(nTextWidth, TextRenderer.MeasureText(sTitle + " ", oTitle.Font, new Size(nTextWidth, 0), TextFormatFlags.WordBreak).Height);
            this.Controls.Add(oTitle);

            Label oDescription = new Label();
            oDescription.Name = "labelDescription";
            oDescription.Text = sDescription;
            oDescription.Location = new Point(nTextLeft, oTitle.Bottom + 6);
            oDescription.Size = new Size(nTextWidth, TextRenderer.MeasureText(sDescription + " ", this.Font, new Size(nTextWidth, 0), TextFormatFlags.WordBreak).Height);
            this.Controls.Add(oDescription);

            // Buttons go below whichever is lower, the description or the icon (which ends at 44),
            // plus a margin.
            int nButtonTop = Math.Max(oDescription.Bottom, MARGIN + 32) + MARGIN;
            if (nIcon == (int)MsgIcons.MSGICON_QUESTION)
            {
                // No sits at x = 420 - 12 - 90 = 318, and Yes to its left at 222, 6 pixels apart.
                AddButton("btnNo", s_sNo, BOX_WIDTH - MARGIN - BUTTON_WIDTH, nButtonTop, false);
                AddButton("btnYes", s_sYes, BOX_WIDTH - MARGIN - 2 * BUTTON_WIDTH - 6, nButtonTop, true);
            }
            else
            {
                // OK takes the right-hand slot, x = 318.
                AddButton("btnOk", s_sOk, BOX_WIDTH - MARGIN - BUTTON_WIDTH, nButtonTop, true);
            }
            // For example, buttons at y = 80 give a client height of 80 + 38 + 12 = 130.
            this.ClientSize = new Size(BOX_WIDTH, nButtonTop + BUTTON_HEIGHT + MARGIN);
        }

        /// <summary>
        /// A missing skin gives no image rather than an error.
        /// </summary>
        private static Image GetIconImage(int nIcon)
        {
            // Any exception while loading gives null, so the PictureBox shows nothing.
            try
            {
                switch (nIcon)
                {
                    case 1: return Properties.Resources.MsgBoxIcon1;
                    case 2: return Properties.Resources.MsgBoxIcon2;
                    case 3: return Properties.Resources.MsgBoxIcon3;
                    // The constructor calls this only with icons 1 to 4, so the default case
                    // covers icon 4.
                    default: return Properties.Resources.MsgBoxIcon4;
                }
            }
            catch (Exception ex)
            {
                string sLog = ex.Message;
                return null;
            }
        }

        private void AddButton(string sName, string sText, int nLeft, int nTop, bool bAnswer)
        {
            VstButtonV03 oButton = new VstButtonV03();
            oButton.Name = sName;
            oButton.BackColor = Color.FromArgb(115, 115, 115);
            oButton.ForeColor = Color.FromArgb(224, 224, 224);
            oButton.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            oButton.TextFont = new Font("Tahoma", 9.75f, FontStyle.Bold);
            oButton.Text = sText;
            oButton.Location = new Point(nLeft, nTop);
            oButton.Size = new Size(BUTTON_WIDTH, BUTTON_HEIGHT);
            // Each anonymous handler captures its own bAnswer, so every button reports its own
            // result.
            oButton.ButtonClick += delegate(object sender, VstPublicDelegates.ButtonEventArgs e)
            {
                Answer(bAnswer);
            };
            this.Controls.Add(oButton);
        }

        private void Answer(bool bResult)
        {
            m_bResult = bResult;
            // Setting DialogResult is what ends ShowDialog. OK or Cancel mirrors the boolean
            // answer.
            this.DialogResult = bResult ? DialogResult.OK : DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Enter answers as the first button, Escape as No.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The key is handled here before any button sees it. Returning true stops further
            // processing of the key.
            if (keyData == Keys.Enter)
            {
                Answer(true);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Answer(false);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
