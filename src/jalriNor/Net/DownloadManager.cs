/*
 * Queues download jobs by id and runs at most three at a time, taking the rest in order from a
 * keyed waiting queue. A request for a known id reuses that job; a new one becomes a multi-file
 * job when its source holds commas and a single-file job otherwise, and can jump to the front of
 * the queue. Each completion removes the job from the running set, starts the next waiting job and
 * then raises the finish event, so completions drive the queue forward. The static constructor
 * changes process-wide web request settings.
 */
using UnityEngine;
using System;
using jalriNor.Cs;
using jalriNor.Devs;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Collections.Specialized;

namespace jalriNor.Net
{
    /// <summary>
    /// 下载管理器 下载hotdatas,assetbundle
    /// </summary>
    public class DownloadManager : Singleton<DownloadManager>
    {
        public const string DOWNLOAD_DIR = "http://assets.example/v3/ResourcesBundles/";
        private const int sDownloadingCount = 3;//正在下载的任务数量
        private const int sWaitingCount = 100;//等待下载的任务数量
        public static string DIR = DoodlePlatform.GetStorageRoot() + "/SniperKiller/Downloads/";
        private System.Action<IDownloader> mOnFinish;
        /// <summary>
        /// Raised after a finished job has left the running set and the next queued job was
        /// started; the Synchronized accessors lock on the manager while handlers change.
        /// </summary>
        public event System.Action<IDownloader> onFinish
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                mOnFinish += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                mOnFinish -= value;
            }
        }
        private System.Action<IDownloader> mOnProgress;
        public event System.Action<IDownloader> onProgress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                mOnProgress += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                mOnProgress -= value;
            }
        }
        /// <summary>
        /// 正在下载列表
        /// </summary>
        private Dictionary<string,IDownloader> downloadings = new Dictionary<string,IDownloader>();

        /// <summary>
        /// 等待下载列表
        /// </summary>
        private DictionaryAndList<string,IDownloader> waitings = new DictionaryAndList<string,IDownloader>();

        private object mutexWaitingObject = new object();
        private object mutexDownLoadingObject = new object();
        private static RemoteCertificateValidationCallback mCustomValidation;
        /// <summary>
        /// Runs once before the type is first used. It reads WebRequest's non-public static prefix
        /// table by reflection and registers an HTTP creator only when that table exists and lacks
        /// "http", then installs a certificate callback that accepts a server only when there are
        /// no SSL policy errors; ServicePointManager holds it globally, so it covers every request
        /// in the process.
        /// </summary>
        static DownloadManager()
        {
            Type type = typeof(WebRequest);
            FieldInfo field = type.GetField("prefixes",BindingFlags.NonPublic|BindingFlags.Static);
            HybridDictionary dictionary = field == null ? null : (HybridDictionary)field.GetValue(null);
            if (dictionary != null && !dictionary.Contains("http"))
            {
                WebRequest.RegisterPrefix("http",new HttpRequestCreator());
            }
            if (mCustomValidation == null)
            {
                mCustomValidation = new RemoteCertificateValidationCallback((sender,cert,chain,sslPolicyErrors) =>
                {
                    return sslPolicyErrors == SslPolicyErrors.None;
                });
            }
            ServicePointManager.ServerCertificateValidationCallback = mCustomValidation;
        }

        /// <summary>
        /// 获取文件名，http://www.abc.com/aaa.bbb 返回 aaa
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetFileName(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            string[] ss = url.Split('/');//ss=["http:","","www.abc.com","aaa.bbb"]
            // Only the text before the first dot of the last segment is kept, so "a.tar.gz" yields
            // "a"; a URL ending in "/" yields an empty string.
            return ss[ss.Length - 1].Split('.')[0];
        }

        /// <summary>
        /// Keeps the whole last segment, dots included; joined to DIR it forms every default
        /// destination here. Only '/' is split on, so a query string stays attached.
        /// </summary>
        public static string GetFileNameWithExt(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            string[] ss = url.Split('/');//ss=["http:","","www.abc.com","aaa.bbb"]
            return ss[ss.Length - 1];
        }

        /// <summary>
        /// 是否在<see cref="DownloadManager"/>文件夹中
        /// </summary>
        /// <returns><c>true</c>, if exists was ined, <c>false</c> otherwise.</returns>
        /// <param name="url">URL.</param>
        public static bool Exists(string url)
        {
            // True only when that file exists in DIR and its MD5 equals the hash AssetBundleLoader
            // holds for the bundle name; an empty URL or missing file gives false without hashing.
            if (!string.IsNullOrEmpty(url) && System.IO.File.Exists(DIR + GetFileNameWithExt(url)))
            {
                string curMd5 = AssetBundleLoader.Instance.GetAssetBundleDataWithBundleName(GetFileNameWithExt(url)).md5;
                string downMd5 = SingleDownloader.GetMd5Hash(DIR + GetFileNameWithExt(url));
                return downMd5.Equals(curMd5);
            }
            return false;
        }

        /// <summary>
        /// Checks running jobs before waiting ones; finished jobs were removed from both, so their
        /// ids return null.
        /// </summary>
        public IDownloader GetDownloader(string id)
        {
            IDownloader downloader = null;
            if(downloadings.TryGetValue(id,out downloader))
            {
                return downloader;
            }
            if(waitings.TryGetValue(id,out downloader))
            {
                return downloader;
            }
            return null;
        }

        //isNext 是否插队 true 插队 false 排队
        public IDownloader Download(string id,string src,string dst = "",string md5 = "",bool isNext = false)
        {
            if(string.IsNullOrEmpty(dst))
            {
                dst = DIR + GetFileNameWithExt(src);
            }

            IDownloader downloader = null;
            // A running job is handed to Download again; its Start returns at once while
            // Downloading or Paused, so only a job in another state restarts, and the new src, dst
            // and md5 are ignored.
            if (downloadings.TryGetValue(id, out downloader))
            {
                Download(downloader);
                return downloader;
            }
            // A queued job can be moved to the front, then a free slot, if any, is filled from the
            // queue head.
            if(waitings.TryGetValue(id,out downloader))
            {
                if(isNext)
                {
                    ReinsertWaiting(downloader);
                }
                StartNextDownloader();
                return downloader;
            }
            return AddWaiting(id,src,dst,md5,isNext);
        }

        /// <summary>
        /// 只有在下载任务减少时才会调用，在增加下载任务时调用会造成先进入的任务不一定在最前面下载
        /// </summary>
        /// <param name="downloader"></param>
        /// <param name="onFinish"></param>
        /// <param name="onProgress"></param>
        private void Download(IDownloader downloader,System.Action<IDownloader> onFinish = null,System.Action<IDownloader> onProgress = null)
        {
            // Moves the job from the queue to the running set (ContainsKey avoids a duplicate-key
            // exception on restart) and starts it with a 30-second timeout.
            if(null != downloader)
            {
                if (!downloadings.ContainsKey(downloader.Id))
                {
                    downloadings.Add(downloader.Id,downloader);
                }
                waitings.Remove(downloader.Id);
                downloader.Start(delegate(IDownloader d) {
                    // The job must leave the running set before StartNextDownloader runs, or the
                    // full set would block its freed slot; the events follow.
                    downloadings.Remove(d.Id);
                    StartNextDownloader();
                    if(null != mOnFinish)
                    {
                        mOnFinish(d);
                    }
                    if(onFinish != null)
                    {
                        onFinish(d);
                    }
                },delegate(IDownloader d) {
                    if(null != mOnProgress)
                    {
                        mOnProgress(d);
                    }
                    if(onProgress != null)
                    {
                        onProgress(d);
                    }
                },30);
            }
        }

        /// <summary>
        /// Starts at most one queued job per call. Example: adding five jobs calls this five times;
        /// three start and two wait until completions call it again.
        /// </summary>
        public void StartNextDownloader(System.Action<IDownloader> onFinish = null,System.Action<IDownloader> onProgress = null)
        {
            if(downloadings.Keys.Count < sDownloadingCount && waitings.Count > 0)
            {
                Download(waitings.Next,onFinish,onProgress);
            }
        }

        //isNext 是否插队 true 插队 false 排队
        private IDownloader AddWaiting(string id,string src,string dst = "",string md5 = "",bool isNext = false,System.Action<IDownloader> onFinish = null,System.Action<IDownloader> onProgress = null)
        {
            if(string.IsNullOrEmpty(dst))
            {
                dst = DIR + GetFileNameWithExt(src);
            }

            IDownloader downloader = null;

            lock(mutexWaitingObject)
            {
                // Any comma makes a multi-file job; it gets only id and source, so the dst and md5
                // here are not used and each file takes its own default destination.
                if(src.Contains(','))
                {
                    downloader = new MultiDownloader(id,src);
                }
                else
                {
                    downloader = new SingleDownloader(id,src,dst,md5);
                }
                // Insert puts the job ahead of every queued one but throws on an id already
                // present as a key, while Add skips a value already listed.
                if(isNext)
                {
                    waitings.Insert(0,id,downloader);
                }
                else
                {
                    waitings.Add(id,downloader);
                }
                StartNextDownloader();
            }
            return downloader;
        }

        /// <summary>
        /// 将等待中的任务放到最前面
        /// </summary>
        /// <param name="downloader"></param>
        private void ReinsertWaiting(IDownloader downloader)
        {
            // Removing first matters: Insert adds the key to the dictionary and would throw on an
            // id still there.
            lock(mutexWaitingObject)
            {
                waitings.Remove(downloader.Id);
                waitings.Insert(0,downloader.Id,downloader);
            }
        }
    }
    /// <summary>
    /// HttpRequest creator.
    /// </summary>
    public class HttpRequestCreator:IWebRequestCreate
    {
        /// <summary>
        /// Create the specified uri.
        /// </summary>
        /// <param name="uri">URI.</param>
        public WebRequest Create (Uri uri)
        {
            return WebRequest.CreateHttp(uri);
        }
    }

    /// <summary>
    /// Keeps values in insertion order in a list and indexed by key in a dictionary; both change
    /// together so Count, Next and TryGetValue agree.
    /// </summary>
    public class DictionaryAndList<TKey,TValue>
    {
        private Dictionary<TKey,TValue> dict;
        private List<TValue> list;
        public DictionaryAndList()
        {
            dict = new Dictionary<TKey, TValue>();
            list = new List<TValue>();
        }

        public bool TryGetValue(TKey key,out TValue value)
        {
            return dict.TryGetValue(key,out value);
        }

        public void Add(TKey key,TValue value)
        {
            // Duplicates are found by value equality in the list, not by key; for SingleDownloader
            // that means the same Id.
            if(!list.Contains(value))
            {
                dict.Add(key,value);
                list.Add(value);
            }
        }

        public void Insert(int index,TKey key,TValue value)
        {
            dict.Add(key,value);
            list.Insert(index,value);
        }

        public void Remove(TKey key)
        {
            TValue value = default(TValue);
            if(dict.TryGetValue(key,out value))
            {
                dict.Remove(key);
                list.Remove(value);
            }
        }

        /// <summary>
        /// Dequeues the head value: removes it from the list, then the first dictionary entry whose
        /// value equals it, by linear scan; returns default(TValue) when empty.
        /// </summary>
        public TValue Next
        {
            get
            {
                if(list.Count > 0)
                {
                    TValue value = list[0];
                    list.Remove(value);
                    KeyValuePair<TKey,TValue> kvp = dict.First(kv => {
                        return kv.Value.Equals(value);
                    });
                    dict.Remove(kvp.Key);
                    return value;
                }
                return default(TValue);
            }
        }

        public int Count
        {
            get
            {
                return list.Count;
            }
        }
    }
}
