/*
 * Runs a log file through a playback dialog in repeated steps and reports progress through a byte
 * that the caller supplies. A worker thread running DownloadThread is started in the constructor
 * and joined on disposal. Callers wire in the dialog, viewer and progress byte through the
 * setters. Redisplay and Abort only change flags that DisplayFile and the worker thread can both
 * see, and no lock guards them. Dispose stops the worker before it deletes the temporary file and
 * returns the name buffer.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;
 
using GalraRo;

using ElsaLix;

unsafe partial class CLogFileDownloader : IDisposable
{

	protected ClientInterface.PlaybackDlg m_pPlaybackDlg;
	protected CVstPlaybackViewer *m_pPlaybackViewer;

	/// <summary>
	/// Caller-owned byte that receives progress percentages; it may be null, and every write checks
	/// for that first.
	/// </summary>
	protected byte *m_pPercentVar;

	/// <summary>
	/// ANSI name of a temporary file; a first byte of 0 means there is no file to delete on
	/// release.
	/// </summary>
	protected sbyte *m_pTemporaryFileName;

	protected bool m_bMustDownloadAndDisplay;
	protected bool m_bMustRedisplay;

	protected bool m_bDownloading;
	protected bool m_bAborted;

	/// <summary>
	/// 75 until SetConnectionInfo is called; after that it is 90 for network type 0 and 50 for any
	/// other type.
	/// </summary>
	protected int m_nDisplayProgressRatio;
	protected long m_nUtcDayTime;

	private bool m_bThreadStop;
	private Thread m_pDownloadThread;


	public CLogFileDownloader()
	{
		m_pPlaybackDlg = null;
		m_pPlaybackViewer = null;

		m_pPercentVar = null;

		m_nDisplayProgressRatio = 75;

		// The 520-byte buffer comes from Module1.cvn and goes back through Module1.cvo in
		// ReleaseResources; zeroing its first byte makes it an empty name.
		m_pTemporaryFileName = (sbyte *)Module1.cvn( Module1.cvm( 20000000, false ), 520 );
		*m_pTemporaryFileName = 0;

		m_bAborted = false;

		m_bMustDownloadAndDisplay = false;
		m_bMustRedisplay = false;

		m_bDownloading = false;

		m_nUtcDayTime = 0;

		m_bThreadStop = false; // Thread keeps running starting now.
		
		// The thread starts after every field above is set, and it gets this object as its
		// argument.
		m_pDownloadThread = new Thread( new ParameterizedThreadStart( DownloadThread ) );
		m_pDownloadThread.Start( this );
	}

	private void ReleaseResources()
	{
		m_bMustDownloadAndDisplay = false;
		m_bMustRedisplay = false;

		m_bAborted = true;		// In case we are busy downloading or reading, we want to stop with that.

		m_bThreadStop = true;	// We want the thread to stop now.
		// Join blocks until the worker exits, so the file deletion and buffer release below cannot
		// overlap with it.
		m_pDownloadThread.Join();

		if( *m_pTemporaryFileName != 0 )
		{
			Module1.DeleteFileA( m_pTemporaryFileName );
			*m_pTemporaryFileName = 0;
		}

		Module1.cvo( Module1.cvm( 20000000, false ), m_pTemporaryFileName );
	}

	public void SetUIPlaybackDlg( ClientInterface.PlaybackDlg pPlaybackDlg )
	{
		m_pPlaybackDlg = pPlaybackDlg;
	}

	public void SetPlaybackViewer( CVstPlaybackViewer *pPlaybackViewer )
	{
		m_pPlaybackViewer = pPlaybackViewer;
	}

	public void SetProgressVariable( byte *pPercentVar )
	{
		m_pPercentVar = pPercentVar;
	}

	public void SetConnectionInfo( int nNetworkType )
	{
		if( nNetworkType == 0 )
			m_nDisplayProgressRatio = 90;
		else
			m_nDisplayProgressRatio = 50;
	} // SetConnectionInfo



	public void Redisplay()
	{
		// Marks a download in progress, resets progress to 0 and clears an earlier abort; it drops
		// any pending download request before it raises the redisplay request.
		m_bDownloading = true;

		if ( m_pPercentVar != null )
			*m_pPercentVar = 0;

		m_bAborted = false;

		m_bMustDownloadAndDisplay = false;

		m_bMustRedisplay = true;
	}


	public void Abort()
	{
		m_bAborted = true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool bDownloading()
	{
		return m_bDownloading;
	}


	[return: MarshalAs(UnmanagedType.U1)]
	protected bool DisplayFile(sbyte *pFileName, int nRemainingProgressRatio)

	{
		if( pFileName != null && *pFileName != 0 )
		{
			// Progress starts at 100 minus the remaining share, for example 75 when the remaining
			// ratio is 25.
			int nInbetweenProgress = 100 - nRemainingProgressRatio;
			bool bDisplayAborted = true;

			string sLogFileName = new string(pFileName);
			FileInfo oFileInfo = new FileInfo(sLogFileName);
			// Example: a 67650-byte file gives 67650*109/6765 = 1090. After the first pass nAccu
			// is 80000, so with a ratio of 25 the progress is 80000/1090 = 73, then 73*25/100 =
			// 18, plus 75 = 93. Because the divisor is at least 1, an empty file cannot cause a
			// division by zero.
			int nDenominator = (int)((oFileInfo).Length * 109 / 6765);
			nDenominator = (1 > nDenominator) ? 1 : nDenominator;

			m_pPlaybackDlg.SetLogFileName( sLogFileName );

			// If Begin fails, nothing is loaded, and the method still returns true.
			if( m_pPlaybackDlg.LoadLogFileBegin() == true )
			{
				if( m_pPlaybackDlg.LoadLogFileContinue( 800 ) == true )
				{
					int nAccu = 0;

					for(;;)
					{
						nAccu += 80000;

						if ( m_pPercentVar != null )
						{
							*m_pPercentVar = (byte)(nAccu / nDenominator * nRemainingProgressRatio / 100 + nInbetweenProgress);
						}

						// Abort can set this flag from another thread; seeing it ends the loop
						// early and makes the method return false.
						if ( m_bAborted == true )
						{
							m_bAborted = false; // So we can abort and restart without closing the dialog box
							// in between.
							bDisplayAborted = false;
							break;
						}

						Module1.Sleep( 1 );

						if( m_pPlaybackDlg.LoadLogFileContinue( 800 ) == false )
							break;
					}
				}

				// Done runs whenever Begin succeeded, whether the loop ran out, was aborted, or
				// the first Continue returned false.
				m_pPlaybackDlg.LoadLogFileDone();
			}

			return bDisplayAborted;

		} // if file name != ""
		else
		{
			// With no file name, the dialog is given an empty name and begun, and the result is
			// false, the same as after an abort.
			m_pPlaybackDlg.SetLogFileName( "" );
			m_pPlaybackDlg.LoadLogFileBegin();
			return false;
		}


	}

	#region IDisposable メンバ

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        // Only a true argument releases the thread and the buffer.
        if (A_0)
            this.ReleaseResources();  // Dispose method
    }

    /// <inherited />
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize((object)this);
    }

    #endregion

}
