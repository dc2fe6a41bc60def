/*
 * Edits a list of names in the hosted PatternDlg page while keeping m_oOrigins in step with its
 * rows, so that on Accept each final name can be paired with the index it had when the form
 * opened. The constructor fills both the page and m_oOrigins. The page's add, delete and swap
 * events update m_oOrigins. The Accept handler copies names and origins into the public arrays and
 * closes with OK, and the owner reads m_sNames and m_nOrigins only after ShowDialog returns OK.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VstPublicDelegates;

namespace ValroZo
{
    /// <summary>
    /// The pattern list editor the Pattern buttons of the camera dialogs open: it hosts the
    /// PatternDlg page, and on Accept tells its owner the new names and, for each, the index the
    /// pattern had before (-1 for a new one).
    /// </summary>
    public class PatternForm : Form
    {
        private DialogInterface.PatternDlg patternDlg1;
        /// <summary>
        /// Parallel to the page's rows: entry i is the starting index of row i, or -1 for a row
        /// added here.
        /// </summary>
        private List<int> m_oOrigins = new List<int>();
        /// <summary>
        /// Both arrays stay null until Accept fills them, and then have one entry per row.
        /// </summary>
        public string[] m_sNames;
        public int[] m_nOrigins;

        public PatternForm(string[] sNames, string sInstalledPath, bool bEmbeddedMode)
        {
            patternDlg1 = new DialogInterface.PatternDlg();
            patternDlg1.Dock = DockStyle.Fill;
            patternDlg1.EmbeddedMode = bEmbeddedMode;
            patternDlg1.ButtonAccept += new System.EventHandler(patternDlg1_ButtonAccept);
            patternDlg1.ButtonCancel += new System.EventHandler(patternDlg1_ButtonCancel);
            patternDlg1.PatternAdded += new StringEventHandler(patternDlg1_PatternAdded);
            patternDlg1.PatternDeleted += new SimpleEventHandler(patternDlg1_PatternDeleted);
            patternDlg1.SwitchOrder += new SimpleEventHandler(patternDlg1_SwitchOrder);
            ClientSize = new System.Drawing.Size(400, 420);
            Controls.Add(patternDlg1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = !bEmbeddedMode;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Patterns";
            patternDlg1.LoadOemSkin(sInstalledPath);
            for (int nIndex = 0; nIndex < sNames.Length; nIndex++)
            {
                patternDlg1.AddPattern(sNames[nIndex]);
                // Row n starts with origin n, so untouched names map back to themselves.
                m_oOrigins.Add(nIndex);
            }
        }

        private void patternDlg1_PatternAdded(object sender, StringEventArgs e)
        {
            // Appended at the end, so it lines up with a row the page adds after the existing
            // ones.
            m_oOrigins.Add(-1);
        }

        private void patternDlg1_PatternDeleted(object sender, SimpleEventArgs e)
        {
            int nIndex = (int)e.nParam1;
            // An index outside the list is ignored, leaving the origins unchanged.
            if (nIndex >= 0 && nIndex < m_oOrigins.Count)
            {
                m_oOrigins.RemoveAt(nIndex);
            }
        }

        private void patternDlg1_SwitchOrder(object sender, SimpleEventArgs e)
        {
            int nIndex1 = (int)e.nParam1, nIndex2 = (int)e.nParam2;
            // Swapping the origins keeps each row paired with its starting index; if either index
            // is out of range, nothing moves.
            if (nIndex1 >= 0 && nIndex2 >= 0 && nIndex1 < m_oOrigins.Count && nIndex2 < m_oOrigins.Count)
            {
                int nOrigin = m_oOrigins[nIndex1];
                m_oOrigins[nIndex1] = m_oOrigins[nIndex2];
                m_oOrigins[nIndex2] = nOrigin;
            }
        }

        private void patternDlg1_ButtonAccept(object sender, System.EventArgs e)
        {
            int nCount = patternDlg1.GetPatternCount();
            m_sNames = new string[nCount];
            m_nOrigins = new int[nCount];
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                string sName = "";
                patternDlg1.GetPatternName(nIndex, ref sName);
                m_sNames[nIndex] = sName;
                // A row with no tracked origin is reported as new (-1).
                m_nOrigins[nIndex] = nIndex < m_oOrigins.Count ? m_oOrigins[nIndex] : -1;
            }
            // Setting DialogResult on a form shown with ShowDialog closes it, and the value
            // becomes ShowDialog's return value.
            DialogResult = DialogResult.OK;
        }

        private void patternDlg1_ButtonCancel(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
