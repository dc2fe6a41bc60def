/*
 * Event arguments that carry one dialog number, set once when the object is built.
 */
using System;

namespace ClientInterface
{
    public class ButtonConfigEventArgs : EventArgs
    {
        /// <summary>
        /// Readonly, so no handler can change the number after the event is raised.
        /// </summary>
        private readonly long nDialogNo;

        public ButtonConfigEventArgs(long nDialogNo)
        {
            this.nDialogNo = nDialogNo;
        }

        public long DialogNo
        {
            get { return nDialogNo; }
        }
    }
}
