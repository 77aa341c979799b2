using System;

namespace jalriNor.Net
{
    /// <summary>
    /// One download job, of one file or of several at once, as queued by DownloadManager.
    /// </summary>
    public interface IDownloader
    {
        string Id
        {
            get;
        }

        State CurrentState
        {
            get;
        }

        /// <summary>
        /// Size in bytes, known once the server has answered.
        /// </summary>
        long TotalSize
        {
            get;
        }

        long CurrentSize
        {
            get;
        }

        /// <summary>
        /// onFinish is called once the job has ended, completed or failed; timeout is in seconds.
        /// </summary>
        void Start(Action<IDownloader> onFinish = null,Action<IDownloader> onProgress = null,int timeout = 30);

        void Stop();

        void Pause();

        void Continue();
    }

    /// <summary>
    /// State of a download job.
    /// </summary>
    public enum State
    {
        Idle,
        Downloading,
        Paused,
        Completed,
        /// <summary>
        /// The transfer failed.
        /// </summary>
        Error,
        /// <summary>
        /// The file arrived but its md5 does not match the expected one.
        /// </summary>
        ErrorMd5
    }
}
