/*
 * Builds single skin controls with fixed colours, Tahoma fonts and fixed heights, so code that
 * lays out a dialog by hand gets the same look without repeating every property. Each factory only
 * creates and sets up one control. The caller still has to add it to a parent's Controls
 * collection and hook up any events. BACK_COLOR and BOX_COLOR are shared by the factories so panel
 * backgrounds and the inside of input boxes match from one control to the next.
 */
using System.Drawing;
using System.Windows.Forms;
using GalraRo;

namespace ClientInterface
{
    /// <summary>
    /// The skin's grey GalraRo controls as the designer sets them up in MainDlg2, MainPanelConnect
    /// and LocalSetupDlg, for the dialogs laid out in code.
    /// </summary>
    internal static class SkinControls
    {
        /// <summary>
        /// Panel grey behind labels and check boxes, and behind a text box in label mode; the same
        /// value appears as a literal in ActivationAddDlg's setup helpers.
        /// </summary>
        public static readonly Color BACK_COLOR = Color.FromArgb(99, 99, 99);
        /// <summary>
        /// Darker grey used inside combo boxes and text box input areas, so editable areas stand
        /// out from BACK_COLOR.
        /// </summary>
        public static readonly Color BOX_COLOR = Color.FromArgb(60, 60, 60);

        /// <summary>
        /// The caller gives the whole size; nothing is clamped here. Font and TextFont each get
        /// their own Font instance with the same face, and CustomInt1 to CustomInt3 are reset to
        /// zero.
        /// </summary>
        public static VstButtonV03 CreateButton(string sName, string sTag, string sText, int nX, int nY, int nWidth, int nHeight)
        {
            VstButtonV03 oBtn = new VstButtonV03();
            oBtn.BackColor = Color.FromArgb(115, 115, 115);
            oBtn.CustomInt1 = 0;
            oBtn.CustomInt2 = 0;
            oBtn.CustomInt3 = 0;
            oBtn.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            oBtn.ForeColor = Color.FromArgb(224, 224, 224);
            oBtn.Location = new Point(nX, nY);
            oBtn.Name = sName;
            oBtn.Size = new Size(nWidth, nHeight);
            oBtn.Tag = sTag;
            oBtn.Text = sText;
            oBtn.TextFont = new Font("Tahoma", 9.75F, FontStyle.Bold);
            return oBtn;
        }

        /// <summary>
        /// MinimumSize and MaximumSize both fix the height at 22, so only nWidth varies. A width
        /// under 11 is raised to 11 by the minimum size.
        /// </summary>
        public static VstCheckBoxV01 CreateCheckBox(string sName, string sTag, string sText, int nX, int nY, int nWidth)
        {
            VstCheckBoxV01 oCheck = new VstCheckBoxV01();
            oCheck.BackColor = BACK_COLOR;
            oCheck.CheckBoxFont = new Font("Tahoma", 9.75F);
            oCheck.ForeColor = Color.White;
            oCheck.Location = new Point(nX, nY);
            oCheck.MaximumSize = new Size(9999, 22);
            oCheck.MinimumSize = new Size(11, 22);
            oCheck.Name = sName;
            oCheck.Size = new Size(nWidth, 22);
            oCheck.Tag = sTag;
            oCheck.Text = sText;
            return oCheck;
        }

        /// <summary>
        /// Height is fixed at 24 and no tag is set. The caller must fill the items.
        /// </summary>
        public static DorrezoComboBoxV03 CreateCombo(string sName, int nX, int nY, int nWidth)
        {
            DorrezoComboBoxV03 oCombo = new DorrezoComboBoxV03();
            oCombo.BackColor = BOX_COLOR;
            oCombo.Font = new Font("Tahoma", 9.75F);
            oCombo.ForeColor = Color.White;
            oCombo.Location = new Point(nX, nY);
            oCombo.Name = sName;
            oCombo.Size = new Size(nWidth, 24);
            return oCombo;
        }

        /// <summary>
        /// oContainer goes straight to the label's constructor, matching how ActivationAddDlg
        /// builds its labels with its components container. Height is fixed at 19, and the
        /// highlight and hot-track states start off.
        /// </summary>
        public static VstLabelV02 CreateLabel(System.ComponentModel.IContainer oContainer, string sName, string sTag, string sText, int nX, int nY, int nWidth)
        {
            VstLabelV02 oLabel = new VstLabelV02(oContainer);
            oLabel.BackColor = BACK_COLOR;
            oLabel.DisabledForeColor = Color.FromArgb(172, 168, 153);
            oLabel.Font = new Font("Tahoma", 9.75F);
            oLabel.ForeColor = Color.White;
            oLabel.HighlightBackColor = Color.FromArgb(49, 106, 197);
            oLabel.Highlighted = false;
            oLabel.HotTrackBackColor = Color.FromArgb(110, 110, 110);
            oLabel.HotTracked = false;
            oLabel.Location = new Point(nX, nY);
            oLabel.Name = sName;
            oLabel.Size = new Size(nWidth, 19);
            oLabel.Tag = sTag;
            oLabel.Text = sText;
            return oLabel;
        }

        /// <summary>
        /// Height is fixed at 23, and width is clamped between 10 and 1000, so a width of 1200 ends
        /// up as 1000. The box starts empty, editable and unmasked, and nMaxLength caps how many
        /// characters can be typed. TextBoxFont is 10 pt while Font stays 9.75 pt.
        /// </summary>
        public static VstTextBoxV01 CreateTextBox(string sName, int nX, int nY, int nWidth, int nMaxLength)
        {
            VstTextBoxV01 oText = new VstTextBoxV01();
            oText.BoxBackColor = BOX_COLOR;
            oText.CharacterCasing = CharacterCasing.Normal;
            oText.Font = new Font("Tahoma", 9.75F);
            oText.LabelModeBackColor = BACK_COLOR;
            oText.Location = new Point(nX, nY);
            oText.MaximumSize = new Size(1000, 23);
            oText.MaxLength = nMaxLength;
            oText.MinimumSize = new Size(10, 23);
            oText.Name = sName;
            oText.PasswordChar = '\0';
            oText.ReadOnly = false;
            oText.Size = new Size(nWidth, 23);
            oText.Text = "";
            oText.TextBoxFont = new Font("Tahoma", 10F);
            return oText;
        }
    }
}
