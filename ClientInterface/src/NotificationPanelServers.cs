/*
 * Shows a two-column server list, with names and state captions, inside a user control. The owner
 * fills it with ListClear and ListAdd, then pushes status through SetState and SetIgnoringState.
 * Those methods store a numeric state and an ignore flag in the check values of each row's column
 * 1, and UpdateStateText reads both back to choose the caption. Caption strings stay empty until
 * LoadOemSkin reads them from an ini file. Layout work waits for the Load event, and clicking a
 * row in the grid is passed on as ServerSelectionChanged carrying the row index.
 */
using System;
using System.Windows.Forms;
using VstTools;
using GalraRo;
using VstDefines;
using VstPublicDelegates;


namespace ClientInterface
{
   public partial class NotificationPanelServers : UserControl 
   {
      /// <summary>
      /// Raised from Grid1_LineSelected. The first SimpleEventArgs value is the selected row index
      /// and the second is always 0.
      /// </summary>
      public event SimpleEventHandler ServerSelectionChanged;
      protected virtual void OnServerSelectionChanged( SimpleEventArgs e ) { if(ServerSelectionChanged != null) ServerSelectionChanged( this, e ); }

      /// <summary>
      /// These captions are empty until LoadOemSkin succeeds, so rows added or updated before that
      /// show empty state text.
      /// </summary>
      private String m_oOemLbServerName = "";
      private String m_oOemLbServerState = "";
      private String m_oOemLbServerNotConnected = "";
      private String m_oOemLbServerConnected = "";
      private String m_oOemLbServerConnecting = "";
      private String m_oOemLbServerDisconnected = "";
      private String m_oOemLbServerWrongVersion = "";
      private String m_oOemLbServerAccessRefused = "";
      private String m_oOemLbServerNotAccessible = "";
      private String m_oOemLbServerIgnoring = "";

      /// <summary>
      /// Used by ListAdd until the first ResizeInternal replaces them with values from
      /// ComputeColWidths.
      /// </summary>
      private int m_nCol0Width = 130;
      private int m_nCol1Width = 200;

      /// <summary>
      /// ResizeInternal does nothing while this is false. A Resize event that fires before Load
      /// therefore changes no layout.
      /// </summary>
      private bool m_bLoaded = false;
      /// <summary>
      /// Picks which ini file LoadOemSkin reads, so it must be set before that call.
      /// </summary>
      private bool m_bRescueServerMode = false;

      private CIniFileTools m_oIniFile = new CIniFileTools();

      //-------------------------------------------------------------------------
      public NotificationPanelServers()
      {
         InitializeComponent();
         // Headers are created here with the captions still empty. Load sets their text later.
         InitListView();
      }

      //-------------------------------------------------------------------------
      public bool RescueServerMode
      {
         get  { return m_bRescueServerMode;  }
         set  { m_bRescueServerMode = value;    }
      }

      //-------------------------------------------------------------------------
      private void NotificationPanelServers_Load( object sender, EventArgs e )
      {
         // Must be set before the ResizeInternal call below, or that call returns at once.
         m_bLoaded = true;
         Grid1.Location = new System.Drawing.Point( 0, 0 );
         emptyListBox1.Location = Grid1.Location;

         // Without line click selection, LineSelected would not fire and ServerSelectionChanged
         // would never be raised.
         Grid1.EnableLineClickSelection( true );
         Grid1.SetHeaderText( 0, m_oOemLbServerName );
         Grid1.SetHeaderText( 1, m_oOemLbServerState );

         ResizeInternal();
      }// private void NotificationPanelServers_Load(object sender, EventArgs e)

      //-------------------------------------------------------------------------
      private void InitListView()
      {
         // Width is still the 400 set in InitializeComponent, so both headers start at 200 pixels
         // until the first resize.
         int nCol1Width = this.Width/2;

         Grid1.AddHeaderCell( nCol1Width, 0, m_oOemLbServerName  );
         Grid1.AddHeaderCell( nCol1Width, 0, m_oOemLbServerState );
         Grid1.ShowHeaderLine( true, 24 );
      }// private void InitListView()

      //-------------------------------------------------------------------------
      public void ResizeBegin()
      {
         // The caller pairs this with ResizeEnd. Between the two calls a plain box of the same
         // size stands in for the hidden grid.
         emptyListBox1.Visible = true;
         Grid1.Visible = false;
      }// public void ResizeBegin()

      //-------------------------------------------------------------------------
      public void ResizeEnd()
      {
         Grid1.Visible = true;
         emptyListBox1.Visible = false;
      }// public void ResizeEnd()

      //-------------------------------------------------------------------------
      private void NotificationPanelServers_Resize( object sender, EventArgs e )
      {
         ResizeInternal();
      }// private void NotificationPanelServers_Resize(object sender, EventArgs e)

      //-------------------------------------------------------------------------
      private void ResizeInternal()
      {
         if( !m_bLoaded ) 
            return;

         // Header widths do not carry over to existing cells, so the loop below resizes each row's
         // two cells as well.
         Grid1.Size = Size;
         ComputeColWidths();

         int nLineCount = Grid1.GetLineCount();
         Grid1.SetHeaderWidth( 0, m_nCol0Width );
         Grid1.SetHeaderWidth( 1, m_nCol1Width );
         for( int ii = 0; ii < nLineCount; ++ii )
         {
            Grid1.SetWidth( ii, 0, m_nCol0Width );
            Grid1.SetWidth( ii, 1, m_nCol1Width );
         }// for( int ii = 0; ii < nLineCount; ++ii )

         // Keeps the placeholder matched to the grid so that ResizeBegin swaps in a box of the
         // same size.
         emptyListBox1.Size = Grid1.Size;
      }// private void ResizeInternal()

      //-------------------------------------------------------------------------
      private void ComputeColWidths()
      {
         // Column 0 gets any odd pixel. For Width 261, column 1 is 130 and column 0 is 131. For
         // Width 0, column 0 is forced to 1 while column 1 stays 0.
         m_nCol1Width = this.Width / 2;
         m_nCol0Width = this.Width - m_nCol1Width;
         if( m_nCol0Width <= 0 )
            m_nCol0Width = 1;
      }//private void ComputeColWidths() 

      //-------------------------------------------------------------------------
      public void ListClear()
      {
         Grid1.Clear();
      }// public void ListClear()

      //-------------------------------------------------------------------------
      public bool ListAdd( ref VstDefines.stNotifServerElement oElement )
      {
         // The current line count is the index the new line will get.
         int nAdd = Grid1.GetLineCount();
         Grid1.AddLine( 24 );
         Grid1.AddCell( nAdd, 0, m_nCol0Width, 0, false);
         Grid1.AddCell( nAdd, 0, m_nCol1Width, 0, false);
         Grid1.SetText( nAdd, 0, oElement.sName );
         // A new row shows the not-connected caption. Its state check values are not set until
         // SetState is called. The method always returns true.
         Grid1.SetText( nAdd, 1, m_oOemLbServerNotConnected );

         return true;
      }// public bool ListAdd( ref stNotifServerElement oElement )

      //-------------------------------------------------------------------------
      public void SetState( int nIndex, int nState )
      {
         // An index outside the current rows is ignored and nothing changes.
         if( nIndex >= 0 && nIndex < Grid1.GetLineCount() )
         {
            // The grid cell serves as the state store. A negative nState cast to ulong becomes a
            // huge value that matches no case in UpdateStateText, so the text is left unchanged.
            Grid1.SetChecks( nIndex, 1, (ulong)nState );
            UpdateStateText( nIndex );
         }
      }// public void SetState( int nIndex, int nState )

      //-------------------------------------------------------------------------
      public void SetIgnoringState( int nIndex, bool bIgnoring )
      {
         if( nIndex >= 0 && nIndex < Grid1.GetLineCount() )
         {
            // The ignore flag is kept apart from the numeric state on the same cell, and both are
            // read back together.
            Grid1.SetCheck( nIndex, 1, bIgnoring );
            UpdateStateText( nIndex );
         }
      }// public void SetIgnoringState( int nIndex, bool bIgnoring )

      //-------------------------------------------------------------------------
      private void UpdateStateText( int nIndex )
      {
         // Order decides the caption: states 0, 2, 3, 4 and 5 win over the ignore flag, and the
         // ignore flag wins over state 1. For example, state 1 with ignoring shows the ignoring
         // caption, while state 3 with ignoring shows wrong version. Any other value with no
         // ignore flag leaves the previous text in place.
         ulong ulState = Grid1.GetChecks( nIndex, 1 );
         bool bIgnoring = Grid1.GetCheck( nIndex, 1 );
        
         // Is Disconnected State 
         if( ulState == 0 )
         {
            Grid1.SetText( nIndex, 1, m_oOemLbServerDisconnected  );
            return;
         }

         // Is Connecting State 
         if( ulState == 2 )
         {
            Grid1.SetText( nIndex, 1, m_oOemLbServerConnecting );
            return;
         }
         
         // Is Wrong Version State 
         if( ulState == 3 )
         {
            Grid1.SetText( nIndex, 1, m_oOemLbServerWrongVersion );
            return;
         }

         // Is Access Refused State 
         if( ulState == 4 )
         {
            Grid1.SetText( nIndex, 1, m_oOemLbServerAccessRefused );
            return;
         }

         // Is Not Accessible State 
         if( ulState == 5 )
         {
            Grid1.SetText( nIndex, 1, m_oOemLbServerNotAccessible );
            return;
         }

         // Is Ignoring State 
         if( bIgnoring )
         {
            Grid1.SetText( nIndex, 1, m_oOemLbServerIgnoring );
            return;
         }
         
         // Is Connected State 
         if( ulState == 1 )
         {
            Grid1.SetText( nIndex, 1, m_oOemLbServerConnected );
         }
      }// private void UpdateStateText( int nIndex )

      //-------------------------------------------------------------------------
      public int GetSelectedIndex()
      {
         return Grid1.GetSelectedLine();
      }// public int GetSelectedIndex()

      //-------------------------------------------------------------------------
      private void Grid1_LineSelected( object sender, SimpleEventArgs e )
      {
         // The index is read back from the grid rather than taken from the incoming event args.
         int nIndex = GetSelectedIndex();

         SimpleEventArgs oEventArgs = new SimpleEventArgs( nIndex, 0 );
         OnServerSelectionChanged( oEventArgs );
      }// private void Grid1_LineSelected(object sender, SimpleEventArgs e)

      //-------------------------------------------------------------------------
      public void LoadOemSkin( String oPath )
      {
         // The ini file is looked for in the Captions subfolder of oPath.
         String sFileName = "CMS.ini";
         if ( m_bRescueServerMode )
            sFileName = "RescueServer.ini";

         // Init Skin strings 
         if( m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", sFileName) )
         {
            // Runs only when the path and file name are accepted. Otherwise every caption keeps
            // its previous value. Each Read falls back to its third argument when the key is
            // missing.
            m_oIniFile.LoadOemStringsFromTag(Controls);

            m_oOemLbServerName = m_oIniFile.Read("LABELS", "LB_SERVER_NAME", "Server Name");
            m_oOemLbServerState = m_oIniFile.Read("LABELS", "LB_SERVER_STATE", "State");
            m_oOemLbServerNotConnected = m_oIniFile.Read("LABELS", "LB_SERVER_NOT_CONNECTED", "Not Connected");
            m_oOemLbServerConnected = m_oIniFile.Read("LABELS", "LB_SERVER_CONNECTED", "Connected");
            m_oOemLbServerConnecting = m_oIniFile.Read("LABELS", "LB_SERVER_CONNECTING", "Connecting...");
            m_oOemLbServerDisconnected = m_oIniFile.Read("LABELS", "LB_SERVER_DISCONNECTED", "Disconnected" );
            m_oOemLbServerWrongVersion = m_oIniFile.Read("LABELS", "LB_SERVER_WRONG_VERSION", "Wrong Version" );
            m_oOemLbServerIgnoring = m_oIniFile.Read("LABELS", "LB_SERVER_IGNORING", "Ignoring Some Events" );
            m_oOemLbServerAccessRefused = m_oIniFile.Read("LABELS", "LB_SERVER_ACCESS_REFUSED", "Access Refused" );
            m_oOemLbServerNotAccessible = m_oIniFile.Read("LABELS", "LB_SERVER_NOT_ACCESSIBLE", "Not Accessible, Server Lost" );
         }

         // Before Load, the headers get these captions from the Load handler instead. Existing
         // rows keep the state text they already show until their next UpdateStateText.
         if (m_bLoaded)
         {
            Grid1.SetHeaderText(0, m_oOemLbServerName);
            Grid1.SetHeaderText(1, m_oOemLbServerState);
         }
      }// public void LoadOemSkin( String oPath )
   }
}
