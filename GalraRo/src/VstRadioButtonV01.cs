using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace GalraRo
{
    [Designer(typeof(UserControlDesigner))]
    public partial class VstRadioButtonV01 : UserControl
    {
        // Typedefs
        public delegate void CheckedChangedHandler(object sender, EventArgs e);
        public event CheckedChangedHandler CheckedChanged;
        protected virtual void OnCheckedChanged(EventArgs e)
        {
            // Copying the delegate to a local before the null check means a handler removed
            // between the check and the call cannot cause a null invocation.
            CheckedChangedHandler handlers = CheckedChanged;
            if (handlers != null) handlers(this, e);
        }


        public VstRadioButtonV01()
        {
            InitializeComponent();
        }

        private void VstRadioButtonV01_Load(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        [Description("The text associated with the control")]
        [DefaultValue("Check")]
        [Category("Values")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                // The text lives only in the inner box, so reading and writing always go to
                // check1.
                return check1.Text;
            }
            set
            {
                check1.Text = value;
            }
        }

        [Description("The check state")]
        [DefaultValue(false)]
        [Category("Values")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Checked
        {
            get
            {
                return this.check1.Checked;
            }
            set
            {
                this.check1.Checked = value;
            }
        }

        private void VstRadioButtonV01_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        private void ResizeInternal()
        {
            // Minimum and maximum heights both equal check1.Height, so the control can be resized
            // only horizontally. The inner box's own size limits hold that height at 22.
            this.MinimumSize = new System.Drawing.Size(14, check1.Height);
            this.MaximumSize = new System.Drawing.Size(9999, check1.Height);
            // The inner box follows the outer width, so its clickable area spans the whole
            // control.
            this.check1.Width = this.Width;
        }

        private void check1_CheckedChanged(object sender, EventArgs e)
        {
            // Re-raising through OnCheckedChanged makes subscribers see this control as sender
            // rather than check1.
            this.OnCheckedChanged(e);
        }

        // UserControl designer class
        internal class UserControlDesigner : System.Windows.Forms.Design.ControlDesigner
        {
            // Overriden SnapLines
            public override bool ParticipatesWithSnapLines
            {
                get
                {
                    return true;
                }
            }

            public override System.Collections.IList SnapLines
            {
                get
                {
                    // The base snap lines are copied into a new list so the baseline can be
                    // appended without changing the base collection.
                    List<System.Windows.Forms.Design.Behavior.SnapLine> snapLines = new List<System.Windows.Forms.Design.Behavior.SnapLine>();

                    int nSnapLinesCount = base.SnapLines.Count;
                    for (int i = 0; i < nSnapLinesCount; i++)
                    {
                        System.Windows.Forms.Design.Behavior.SnapLine oSnapLine = (System.Windows.Forms.Design.Behavior.SnapLine)base.SnapLines[i];
                        snapLines.Add(oSnapLine);
                    }

                    // Snap the baseline of the text
                    snapLines.Add(new System.Windows.Forms.Design.Behavior.SnapLine(System.Windows.Forms.Design.Behavior.SnapLineType.Baseline, 16));

                    return snapLines;
                }
            }
        }
    }
}
