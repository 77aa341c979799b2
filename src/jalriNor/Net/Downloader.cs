/*
 * Implements the two job kinds the download manager queues. A single-file job streams one URL into
 * a temporary file on a BackgroundWorker, honours pause and cancellation between 1 KB reads,
 * reports percent progress, and on success checks an optional MD5 before renaming the file to its
 * destination; completion then settles the state and calls the finish callback. A multi-file job
 * owns one single-file job per source, starts them together, forwards control calls to them, sums
 * their sizes for progress and reports finish once every child reaches a final state.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Net;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using jalriNor.Cs;
using jalriNor.Devs;

namespace jalriNor.Net
{
    /// <summary>
    /// State goes from Idle to Downloading, may toggle with Paused, and ends as Completed, Error or
    /// ErrorMd5, or returns to Idle through Stop; Start is ignored while Downloading or Paused.
    /// </summary>
    public class SingleDownloader : IDownloader
    {
        //临时文件后缀
        private const string TMP = ".tmp";
        /// <summary>
        /// Seconds; multiplied by 1000 for WebRequest.Timeout.
        /// </summary>
        private const int sDefaultTimeout = 10;
        private BackgroundWorker downloadWorker;
        private int timeout = sDefaultTimeout;
        private WebResponse webResponse;
        private WebRequest webRequest;
        private const int sBufferSize = 1024;//1KB
        /// <summary>
        /// Reused read buffer, so each read moves at most 1024 bytes.
        /// </summary>
        private byte[] bytes = new byte[SingleDownloader.sBufferSize];
        private Action<IDownloader> onFinish;
        public string Id
        {
            get;
            set;
        }

        public string Src
        {
            get;
            set;
        }

        public string Dst
        {
            get;
            set;
        }

        public string Md5
        {
            get;
            set;
        }

        public State CurrentState
        {
            get;
            set;
        }

        public float Progress
        {
            get;
            set;
        }

        public long TotalSize
        {
            get;
            set;
        }

        public long CurrentSize
        {
            get;
            set;
        }

        public string Error
        {
            get;
            set;
        }
        private Action<IDownloader> onProgress;

        /// <summary>
        /// 只允许被构造一次
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="md5"></param>
        public SingleDownloader(string id,string name,string md5)
        {
            // These three constructors treat name as a bundle file name: ".assetbundle" is
            // appended unless already present anywhere in it, and the name is joined to
            // DOWNLOAD_DIR for the source and DIR for the destination. Example: "City" gives
            // DOWNLOAD_DIR + "City.assetbundle".
            if(!name.Contains(".assetbundle"))
            {
                name += ".assetbundle";
            }
            Id = id;
            Src = DownloadManager.DOWNLOAD_DIR + name;
            Dst = DownloadManager.DIR + name;
            Md5 = md5;
            CurrentState = State.Idle;
            Error = string.Empty;
            Progress = 0;
            // -1 marks the size as unknown until a response gives one.
            TotalSize = -1;
            CurrentSize = 0;
        }
        /// <summary>
        /// 只允许被构造一次
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        public SingleDownloader(string id,string name)
        {
            if(!name.Contains(".assetbundle"))
            {
                name += ".assetbundle";
            }
            Id = id;
            Src = DownloadManager.DOWNLOAD_DIR + name;
            Dst = DownloadManager.DIR + name;
            Md5 = string.Empty;
            CurrentState = State.Idle;
            Error = string.Empty;
            Progress = 0;
            TotalSize = -1;
            CurrentSize = 0;
        }
        /// <summary>
        /// 只允许被构造一次
        /// </summary>
        /// <param name="name"></param>
        public SingleDownloader(string name)
        {
            if(!name.Contains(".assetbundle"))
            {
                name += ".assetbundle";
            }
            Id = name;
            Src = DownloadManager.DOWNLOAD_DIR + name;
            Dst = DownloadManager.DIR + name;
            Md5 = string.Empty;
            CurrentState = State.Idle;
            Error = string.Empty;
            Progress = 0;
            TotalSize = -1;
            CurrentSize = 0;
        }
        /// <summary>
        /// 只允许被构造一次
        /// </summary>
        /// <param name="id"></param>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="md5"></param>
        public SingleDownloader(string id,string src,string dst,string md5)
        {
            // Takes full source and destination paths as given; the manager and MultiDownloader
            // use this constructor.
            Id = id;
            Src = src;
            Dst = dst;
            Md5 = md5;
            CurrentState = State.Idle;
            Error = string.Empty;
            Progress = 0;
            TotalSize = -1;
            CurrentSize = 0;
        }

        /// <summary>
        /// Equality and hash both use Id alone, so two jobs with one id count as equal in list
        /// lookups such as DictionaryAndList.Add.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj is SingleDownloader)
            {
                return Id.Equals(((SingleDownloader)obj).Id);
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public void Start(Action<IDownloader> onFinish = null,Action<IDownloader> onProgress = null,int timeout = sDefaultTimeout)
        {
            this.onFinish = onFinish;
            this.onProgress = onProgress;
            Start(Src,Dst,Md5,onFinish,onProgress,timeout);
        }

        void Start(
            string src,
            string dst,
            string md5,
            Action<IDownloader> onFinish = null,
            Action<IDownloader> onProgress = null,
            int timeout = sDefaultTimeout)
        {
            // Returning here stops a second worker from starting on an active job; any other
            // state, Completed or Error included, starts a fresh run.
            if(CurrentState == State.Downloading || CurrentState == State.Paused)
            {
                return;
            }
            Src = src;
            Dst = dst;
            Md5 = md5;
            this.onFinish = onFinish;
            this.onProgress = onProgress;
            this.timeout = timeout;
            // A new worker per run; progress reporting must be on for ReportProgress, and
            // cancellation for the CancelAsync in Stop.
            downloadWorker = new BackgroundWorker();
            CurrentState = State.Downloading;
            downloadWorker.DoWork += new DoWorkEventHandler(OnDoDownloadWork); 
            downloadWorker.ProgressChanged += new ProgressChangedEventHandler(OnDownloadProgressChanged); 
            downloadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnDownloadCompleted); 
            downloadWorker.WorkerReportsProgress = true; 
            downloadWorker.WorkerSupportsCancellation = true; 
            downloadWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Aborts the request, asks the worker to cancel and drops both references; whether the
        /// worker then sees cancellation or fails on the aborted request, its temporary file is
        /// deleted. Progress resets even with no active run.
        /// </summary>
        public void Stop()
        {
            if(CurrentState == State.Downloading || CurrentState == State.Paused)
            {
                if(null != webRequest)
                {
                    webRequest.Abort();
                    webRequest = null;
                }
                if(null != downloadWorker)
                {
                    downloadWorker.CancelAsync();
                    downloadWorker = null;
                }
                CurrentState = State.Idle;
            }
            Progress = 0;
        }

        /// <summary>
        /// Only flips the state; the worker loop stops reading while Paused and keeps cycling until
        /// the state returns to Downloading or cancellation is requested.
        /// </summary>
        public void Pause()
        {
            if(CurrentState == State.Downloading)
            {
                CurrentState = State.Paused;
            }
        }

        public void Continue()
        {
            if(CurrentState == State.Paused)
            {
                CurrentState = State.Downloading;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Clears any old destination and temporary file, opens the
        /// response and copies it into Dst + ".tmp", so Dst only appears after a complete,
        /// hash-checked run.
        /// </summary>
        public void OnDoDownloadWork(object sender, DoWorkEventArgs e) 
        {
            BackgroundWorker bw = sender as BackgroundWorker; 
            try
            {
                //初始化
                try
                {
                    // Preparation failures are swallowed; one that persists shows up when the
                    // temporary file is created.
                    if (!Directory.Exists(Path.GetDirectoryName(Dst)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(Dst));
                    }
                    if (File.Exists(Dst))
                    {
                        File.Delete(Dst);
                    }
                    if (File.Exists(Dst + TMP))
                    {
                        File.Delete(Dst + TMP);
                    }
                }
                catch(Exception)
                {
                }

                webRequest = WebRequest.Create(Src);
                // For example, 30 seconds becomes 30000 ms.
                webRequest.Timeout = timeout * 1000;
                webResponse = webRequest.GetResponse();
                Stream responseStream = webResponse.GetResponseStream();
                FileStream fileStream;
                try
                {
                    // On failure the response is closed and the exception rethrown to the outer
                    // handler, which records Error.
                    fileStream = new FileStream(Dst + TMP,FileMode.Create);
                }
                catch(Exception)
                {
                    responseStream.Close();
                    webResponse.Close();
                    throw;
                }
                try
                {
                    TotalSize = webResponse.ContentLength;
                    CurrentSize = 0;
                    int progress = 0;
                    // A negative TotalSize means the response gave no length (ContentLength -1),
                    // so the loop reads until the stream ends.
                    while(TotalSize < 0 || CurrentSize < TotalSize)
                    {
                        //cancel
                        if (bw.CancellationPending)
                        {
                            e.Cancel = true; 
                            break;
                        }
                        {
                            //状态
                            if(CurrentState == State.Downloading)
                            {
                                int n = responseStream.Read(bytes,0,bytes.Length);
                                if(n <= 0)
                                {
                                    // End of stream: with an unknown length it is normal
                                    // completion and the real size is recorded; with a known
                                    // length fewer bytes arrived than announced, which is an
                                    // Error.
                                    if(TotalSize < 0)
                                    {
                                        TotalSize = CurrentSize;
                                        break;
                                    }
                                    Error = "Connection closed before the download completed";
                                    CurrentState = State.Error;
                                    break;
                                }
                                fileStream.Write(bytes,0,n);
                                CurrentSize += n;
                                if(TotalSize > 0)
                                {
                                    // Whole percent in long arithmetic, e.g. 512 of 2048 bytes
                                    // gives 25; with an unknown length it stays 0.
                                    progress = (int)(CurrentSize * 100 / TotalSize);
                                }
                                bw.ReportProgress(progress);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.E(ex.ToString());
                    Error = ex.ToString();
                    CurrentState = State.Error;
                }
                finally
                {
                    try
                    {
                        fileStream.Close();
                        responseStream.Close();
                        webResponse.Close();

                        // Cancellation or an error discards the partial file; otherwise the
                        // temporary file is hashed against Md5 (skipped when Md5 is empty) and
                        // only a match is renamed to Dst.
                        if (bw.CancellationPending || CurrentState == State.Error)
                        {
                            File.Delete(Dst + TMP);
                        }
                        else if (!IsMatchMd5(Dst + TMP))
                        {
                            CurrentState = State.ErrorMd5;
                            File.Delete(Dst + TMP);
                        }
                        else
                        {
                            File.Move(Dst + TMP, Dst);
                        }
                    }
                    catch(Exception ex)
                    {
                        Logger.E(ex.ToString());
                        Error = ex.ToString();
                        CurrentState = State.Error;
                    }
                }
            }
            catch(Exception ex)
            {
                // Catches failures outside the copy loop, such as a failed connection or the
                // rethrown file-open error, and removes any temporary file.
                Logger.E(ex.ToString());
                Error = ex.ToString();
                CurrentState = State.Error;
                File.Delete(Dst + TMP);
            }
        }
        /// <summary>
        /// Turns the whole percent into a fraction from 0 to 1, e.g. 25 becomes 0.25, before
        /// notifying the callback.
        /// </summary>
        public void OnDownloadProgressChanged(object sender, ProgressChangedEventArgs e) 
        {
            Progress = e.ProgressPercentage * 0.01f;
            if(null != onProgress)
            {
                onProgress(this);
            }
        }

        public void OnDownloadCompleted(object sender, RunWorkerCompletedEventArgs e) 
        {
            // The hash check runs first and reads Dst, so with a non-empty Md5 any run that leaves
            // no file at Dst ends as ErrorMd5; Completed is set only while still Downloading, so
            // Error and Stop's Idle are kept.
            if(!IsMatchMd5())
            {
                CurrentState = State.ErrorMd5;
            }
            else if(CurrentState == State.Downloading)
            {
                CurrentState = State.Completed;
            }
            if(null != onFinish)
            {
                onFinish(this);
            }
        }

        /// <summary>
        /// Returns 32 lowercase hex characters, two per hash byte via "x2", or null if the file
        /// cannot be opened or read.
        /// </summary>
        public static string GetMd5Hash(string path)
        {
            try
            {
                FileStream stream = new FileStream(path,FileMode.Open);
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(stream);
                stream.Close();

                System.Text.StringBuilder sb = new System.Text.StringBuilder(); 
                for (int i = 0; i < retVal.Length; i++) 
                {
                    sb.Append(retVal[i].ToString("x2")); 
                }
                return sb.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool IsMatchMd5()
        {
            return IsMatchMd5(Dst);
        }

        public bool IsMatchMd5(string path)
        {
            // An empty expected hash disables the check. Otherwise the comparison is
            // case-sensitive against GetMd5Hash's lowercase output, and an unreadable file counts
            // as a mismatch.
            if(string.IsNullOrEmpty(Md5))
            {
                return true;
            }

            string filemd5 = GetMd5Hash(path);
            if(string.IsNullOrEmpty(filemd5))
            {
                return false;
            }
            return Md5.CompareTo(filemd5) == 0;
        }
    }

    public class MultiDownloader : IDownloader
    {
        Action<IDownloader> onFinish;
        Action<IDownloader> onProgress;
        List<IDownloader> downloaders;

        /// <summary>
        /// Child ids are the whole ids string plus the index. When dsts or md5s have fewer entries
        /// than sources, the last entry is reused; an empty dst falls back to DIR plus the source's
        /// file name, and an empty md5 means no check. Example: ids "1" with two sources and no
        /// dsts gives children "10" and "11", each saved under DIR by its own file name.
        /// </summary>
        public MultiDownloader(string ids,string srcs,string dsts = "",string md5s = "")
        {
            Id = ids;
            string[] ids_arr = ids.Split(',');
            string[] src_arr = srcs.Split(',');
            string[] dsts_arr = dsts.Split(',');
            string[] md5s_arr = md5s.Split(',');
            downloaders = new List<IDownloader>();
            for(int i = 0; i < src_arr.Length; ++i)
            {
                string id = ids + i;
                string src = src_arr[i];
                string dst = dsts_arr[i >= dsts_arr.Length - 1 ? dsts_arr.Length - 1 : i];
                string md5 = md5s_arr[i >= md5s_arr.Length - 1 ? md5s_arr.Length - 1 :i];

                MultiInfo info = new MultiInfo(id,src,dst,md5);
                SingleDownloader d = new SingleDownloader(info.id,info.src,info.dst,info.md5);
                downloaders.Add(d);
            }
        }

        /// <summary>
        /// Children come straight from the infos and keep their own ids.
        /// </summary>
        public MultiDownloader(string id,params MultiInfo[] infos)
        {
            Id = id;
            downloaders = new List<IDownloader>();
            for(int i = 0; i < infos.Length; ++i)
            {
                MultiInfo info = infos[i];
                SingleDownloader d = new SingleDownloader(info.id,info.src,info.dst,info.md5);
                downloaders.Add(d);
            }
        }

        public class MultiInfo
        {
            public string id;
            public string src;
            public string dst;
            public string md5;

            /// <summary>
            /// A null or empty dst defaults to DIR plus the last path segment of src.
            /// </summary>
            public MultiInfo(string id,string src,string dst = null,string md5 = null)
            {
                this.id = id;
                this.src = src;
                this.dst = dst;
                this.md5 = md5;
                if(string.IsNullOrEmpty(dst))
                {
                    this.dst = DownloadManager.DIR + DownloadManager.GetFileNameWithExt(src);
                }
            }
        }

        public string Id
        {
            get;
            set;
        }

        public string Src
        {
            get;
            set;
        }

        public string Dst
        {
            get;
            set;
        }

        public string Md5
        {
            get;
            set;
        }

        public State CurrentState
        {
            get;
            set;
        }

        /// <summary>
        /// Current bytes over total bytes summed across children, e.g. 300 of 1200 gives 0.25; a
        /// child whose size is still unknown adds -1 to TotalSize. The setter does nothing.
        /// </summary>
        public float Progress
        {
            get
            {
                return CurrentSize * 1f / TotalSize;
            }
            set
            {

            }
        }

        public long TotalSize
        {
            get
            {
                long v = 0;
                for(int i = 0; i < downloaders.Count; i++)
                {
                    v += downloaders[i].TotalSize;
                }
                return v;
            }
            set
            {

            }
        }

        public long CurrentSize
        {
            get
            {
                long v = 0;
                for(int i = 0; i < downloaders.Count; i++)
                {
                    v += downloaders[i].CurrentSize;
                }
                return v;
            }
            set
            {

            }
        }

        public string Error
        {
            get;
            set;
        }

        /// <summary>
        /// Every child starts at once with the same timeout, so the manager's three-job limit
        /// counts this whole group as one job.
        /// </summary>
        public void Start(Action<IDownloader> onFinish = null,Action<IDownloader> onProgress = null,int timeout = 30)
        {
            if(CurrentState == State.Downloading || CurrentState == State.Paused)
            {
                return;
            }
            this.onFinish = onFinish;
            this.onProgress = onProgress;
            CurrentState = State.Downloading;
            for(int i = 0; i < downloaders.Count; i++)
            {
                downloaders[i].Start(OnChildFinish,OnChildProgress,timeout);
            }
        }
        /// <summary>
        /// Stop, Pause and Continue forward to each child and mirror the change in the parent's
        /// state.
        /// </summary>
        public void Stop()
        {
            if(CurrentState == State.Downloading || CurrentState == State.Paused)
            {
                for(int i = 0; i < downloaders.Count; i++)
                {
                    downloaders[i].Stop();
                }
                CurrentState = State.Idle;
            }
        }

        public void Pause()
        {
            if(CurrentState == State.Downloading)
            {
                for(int i = 0; i < downloaders.Count; i++)
                {
                    downloaders[i].Pause();
                }
                CurrentState = State.Paused;
            }
        }

        public void Continue()
        {
            if(CurrentState == State.Paused)
            {
                for(int i = 0; i < downloaders.Count; i++)
                {
                    downloaders[i].Continue();
                }
                CurrentState = State.Downloading;
            }
        }

        /// <summary>
        /// The parent finishes only when every child is Completed, Error or ErrorMd5; it is then
        /// Completed if all completed and Error otherwise, so a child's hash failure surfaces as
        /// Error, and onFinish fires at that point.
        /// </summary>
        void OnChildFinish(IDownloader downloader)
        {
            bool flag =true;
            for(int i = 0; i < downloaders.Count; i++)
            {
                flag &= downloaders[i].CurrentState == State.Completed || downloaders[i].CurrentState == State.Error || downloaders[i].CurrentState == State.ErrorMd5;
            }
            if(flag)
            {
                CurrentState = downloaders.All(d => d.CurrentState == State.Completed) ? State.Completed : State.Error;
            }
            if(flag && null != onFinish)
            {
                onFinish(this);
            }
        }

        /// <summary>
        /// Each child report is passed on with the parent as argument, so listeners read the
        /// combined Progress.
        /// </summary>
        void OnChildProgress(IDownloader downloader)
        {
            if(null != onProgress)
            {
                onProgress(this);
            }
        }
    }
}
