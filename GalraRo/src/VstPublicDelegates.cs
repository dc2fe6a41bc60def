global using DorrezoPublicDelegates = VstPublicDelegates;
using System;

// The event types every part shares; the controls raise them, the dialogs of every part handle them.
namespace VstPublicDelegates
{
    public delegate void SimpleEventHandler(object sender, SimpleEventArgs e);
    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);
    public delegate void PositionEventHandler(object sender, PositionEventArgs e);
    public delegate void StringEventHandler(object sender, StringEventArgs e);
    public delegate void GridEventHandler(object sender, GridEventArgs e);
    public delegate void NotificationEventHandler(object sender, NotificationEventArgs e);
    public delegate void DayTimeEventHandler(object sender, DayTimeEventArgs e);
    public delegate void DateTimeEventHandler(object sender, DateTimeEventArgs e);

    public class SimpleEventArgs : EventArgs
    {
        public long nParam1;
        public long nParam2;

        public SimpleEventArgs()
        {
        }

        public SimpleEventArgs(long nParam1)
        {
            this.nParam1 = nParam1;
        }

        public SimpleEventArgs(long nParam1, long nParam2)
        {
            this.nParam1 = nParam1;
            this.nParam2 = nParam2;
        }

        public SimpleEventArgs(bool bParam1, bool bParam2)
        {
            nParam1 = bParam1 ? 1 : 0;
            nParam2 = bParam2 ? 1 : 0;
        }

        public SimpleEventArgs(long nParam1, bool bParam2)
        {
            this.nParam1 = nParam1;
            nParam2 = bParam2 ? 1 : 0;
        }
    }

    public class ButtonEventArgs : SimpleEventArgs
    {
        public bool bPushed;

        public ButtonEventArgs(long nParam1, long nParam2, bool bPushed) : base(nParam1, nParam2)
        {
            this.bPushed = bPushed;
        }
    }

    public class PositionEventArgs : SimpleEventArgs
    {
        public int nX1, nY1, nX2, nY2, nWidth, nHeight;

        public PositionEventArgs(long nParam1, long nParam2, int nX1, int nY1, int nX2, int nY2, int nWidth, int nHeight) : base(nParam1, nParam2)
        {
            this.nX1 = nX1;
            this.nY1 = nY1;
            this.nX2 = nX2;
            this.nY2 = nY2;
            this.nWidth = nWidth;
            this.nHeight = nHeight;
        }
    }

    public class StringEventArgs : SimpleEventArgs
    {
        public string sParam;

        public StringEventArgs(long nParam1, long nParam2, string sParam) : base(nParam1, nParam2)
        {
            this.sParam = sParam;
        }
    }

    public class GridEventArgs : SimpleEventArgs
    {
        public int nLineNo, nCellNo, nCellType;

        public GridEventArgs(long nParam1, long nParam2, int nLineNo, int nCellNo, int nCellType) : base(nParam1, nParam2)
        {
            this.nLineNo = nLineNo;
            this.nCellNo = nCellNo;
            this.nCellType = nCellType;
        }
    }

    public class NotificationEventArgs : EventArgs
    {
        public long nEventNos, nSubEventNo, nUtcTimeID;
        public int nServerNo, nCamNo1, nCamNo2, nDurationInSeconds, nPrebufferInSeconds;

        public NotificationEventArgs(long nEventNos, long nSubEventNo, long nUtcTimeID, int nServerNo, int nCamNo1, int nCamNo2, int nDurationInSeconds, int nPrebufferInSeconds)
        {
            this.nEventNos = nEventNos;
            this.nSubEventNo = nSubEventNo;
            this.nUtcTimeID = nUtcTimeID;
            this.nServerNo = nServerNo;
            this.nCamNo1 = nCamNo1;
            this.nCamNo2 = nCamNo2;
            this.nDurationInSeconds = nDurationInSeconds;
            this.nPrebufferInSeconds = nPrebufferInSeconds;
        }
    }

    public class DayTimeEventArgs : SimpleEventArgs
    {
        public long nYear, nMonth, nDay;
        public int nMilliseconds;

        public DayTimeEventArgs(long nYear, long nMonth, long nDay, int nMilliseconds, long nParam1, long nParam2) : base(nParam1, nParam2)
        {
            this.nYear = nYear;
            this.nMonth = nMonth;
            this.nDay = nDay;
            this.nMilliseconds = nMilliseconds;
        }
    }

    public class DateTimeEventArgs : SimpleEventArgs
    {
        public DateTime oDateTime;

        public DateTimeEventArgs(long nParam1, long nParam2, DateTime oDateTime) : base(nParam1, nParam2)
        {
            this.oDateTime = oDateTime;
        }
    }
}
