/*
 * Wraps one VstButtonV03 in a user control. Its text is exposed as TextLabel, this control's
 * Enabled is copied onto it, and its ButtonClick is raised again as this control's Click with
 * plain EventArgs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalraRo
{
    [DefaultEvent("Click")]
    public partial class DorrezoButtonV01 : UserControl
    {
        //Declare the event
        public event EventHandler Click;
        //Protected method to raise the event by using the delegate
        protected virtual void OnClick(EventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }

        string m_sLabel = "";

        public DorrezoButtonV01()
        {
            InitializeComponent();
        }

        private void DorrezoButtonV01_Load(object sender, EventArgs e)
        {
            // Sets the stored label on load, replacing the inner button's designer text, so any
            // TextLabel set before then is what shows.
            TheButton.Text = m_sLabel;
        }

        [Bindable(true)]
        [Browsable(true)] 
        public string TextLabel
        {
            get
            {
                return m_sLabel;
            }
            set
            {
                m_sLabel = value;
                TheButton.Text = m_sLabel;
            }
        }

        private void DorrezoButtonV01_EnabledChanged(object sender, EventArgs e)
        {
            TheButton.Enabled = this.Enabled;
        }

        private void TheButton_ButtonClick(object sender, DorrezoPublicDelegates.ButtonEventArgs e)
        {
            // The inner ButtonEventArgs are dropped, so subscribers only learn that a click
            // happened.
            EventArgs oEvt = new EventArgs();

            OnClick(oEvt);
        }
    }
}
