using System;
using System.Threading;

/// <summary>
/// The downloader's request and its worker: a day's log is fetched from the playback viewer
/// (asynchronously in steps, with progress, or in one call) into the temporary file, then shown
/// in the playback dialog. The worker waits for requests until the downloader is released.
/// </summary>
unsafe partial class CLogFileDownloader
{
	public void DownloadAndDisplay( CVstTime *pDayTime, bool bAsync, bool bCancelIfTooBig )
	{
		m_nUtcDayTime = *(long *)( (byte *)pDayTime + 240 );
		m_bCancelIfTooBig = bCancelIfTooBig;
		m_bAsyncDownload = bAsync;

		if ( m_pPercentVar != null )
			*m_pPercentVar = 0;

		m_bAborted = false;
		m_bMustRedisplay = false;
		m_bDownloading = true;
		m_bMustDownloadAndDisplay = true;
	}

	protected bool m_bCancelIfTooBig;
	protected bool m_bAsyncDownload;

	private static void DownloadThread( object oDownloader )
	{
		CLogFileDownloader pThis = (CLogFileDownloader)oDownloader;

		while( !pThis.m_bThreadStop )
		{
			if( pThis.m_bMustDownloadAndDisplay )
			{
				pThis.m_bMustDownloadAndDisplay = false;
				if( pThis.Download() )
					pThis.DisplayFile( pThis.m_pTemporaryFileName, pThis.m_nDisplayProgressRatio );
				pThis.m_bDownloading = false;
			}
			else if( pThis.m_bMustRedisplay )
			{
				pThis.m_bMustRedisplay = false;
				pThis.DisplayFile( pThis.m_pTemporaryFileName, 100 );
				pThis.m_bDownloading = false;
			}
			else
				Module1.Sleep( 10 );
		}
	}

	/// <summary>
	/// Fetches the log of m_nUtcDayTime into the temporary file; false when aborted or refused.
	/// </summary>
	private bool Download()
	{
		if( m_pPlaybackViewer == null )
			return false;

		int nError;
		if( !m_bAsyncDownload )
		{
			nError = Module1.PlaybackRequestLogFile( m_pPlaybackViewer, m_nUtcDayTime, m_pTemporaryFileName, 520, m_bCancelIfTooBig );
			return nError == 0;
		}

		int nProgress = 0;
		nError = Module1.PlaybackRequestLogFileBegin( m_pPlaybackViewer, m_nUtcDayTime, &nProgress );
		while( nError == 0 && nProgress < 100 )
		{
			if( m_bAborted || m_bThreadStop )
				return false;
			if ( m_pPercentVar != null )
				*m_pPercentVar = (byte)( nProgress * ( 100 - m_nDisplayProgressRatio ) / 100 );
			Module1.Sleep( 1 );
			nError = Module1.PlaybackRequestLogFileContinue( m_pPlaybackViewer, &nProgress );
		}
		if( nError != 0 )
			return false;
		return Module1.PlaybackRequestLogFileDone( m_pPlaybackViewer, m_pTemporaryFileName, 520 ) == 0;
	}
}
