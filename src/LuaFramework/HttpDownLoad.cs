/*
 * Downloads a URL to a local file on a background thread, resuming from a partial "_tmp" file if
 * one exists. Download starts the worker, which asks GetLength for the remote size with a HEAD
 * request. It then requests the remaining byte range through CreateHttpRequest, appends each chunk
 * to the temp file, and renames the file to its final name when done. The worker reports through
 * the shared progress, state and newStat fields for another thread to poll, and Close sets a stop
 * flag that the copy loop checks between chunks.
 */
using System;
using System.Net;
using System.IO;
using System.Threading;
using UnityEngine;

namespace LuaFramework
{
    public class HttpDownLoad
    {
        /// <summary>
        /// Percentage from 0 to 100, written by the worker thread and set to exactly 100 after the
        /// rename.
        /// </summary>
        public float progress { get; private set; }
        private bool isStop = false;
        private Thread thread;
        /// <summary>
        /// This class only ever sets it to true when state or progress changes; clearing it is left
        /// to whoever reads it.
        /// </summary>
        public bool newStat;
        /// <summary>
        /// Values set here: 0 started, 1 receiving data, 2 finished and renamed, 3 stopped by
        /// Close, 4 error in GetLength or during the transfer.
        /// </summary>
        public int state;


        // 下载文件
        public void Download(string url, string pathFileName)
        {
            // Splits the path into a directory with a trailing slash plus a file name, so the
            // overload can build both names by plain concatenation.
            Download(url, System.IO.Path.GetDirectoryName(pathFileName) + "/", System.IO.Path.GetFileName(pathFileName));
        }

        public void Download(string _url, string _fileDirectory, string _fileName)
        {
            // Reset before the thread starts so a reused instance does not carry over the previous
            // run's stop flag or status.
            isStop = false;
            newStat = true;
            state = 0;

            thread = new Thread(() =>
            {
                //存储文件夹不存在则创建
                if (!Directory.Exists(_fileDirectory))
                {
                    Directory.CreateDirectory(_fileDirectory);
                }

                //待完成文件
                string tmpFile = _fileDirectory + _fileName + "_tmp";
                //已完成文件
                string completeFile = _fileDirectory + _fileName;

                //删除已完成数据
                string backUpFileName = tmpFile;
                // Removes an earlier finished file so the File.Move at the end does not fail
                // because the destination exists.
                if (File.Exists(completeFile))
                {
                    File.Delete(completeFile);
                }

                //打开要下载的临时文件
                FileStream fileStream = new FileStream(tmpFile, FileMode.OpenOrCreate, FileAccess.Write);
                //读取已下载了多少数据
                long lStartPos = fileStream.Length;

                // A result of -1 means the HEAD request threw a WebException; GetLength has
                // already set state 4, and the temp file is kept for a later resume.
                float tmp = GetLength(_url);
                if (tmp == -1)
                {
                    fileStream.Close();
                    return;
                }

                //检查是否下载完毕
                if (lStartPos < tmp)
                {
                    // Declared outside the try so the finally block can close the response on both
                    // success and failure.
                    HttpWebResponse myResponse = null;
                    try
                    {
#pragma warning disable
                        HttpWebRequest HWR = CreateHttpRequest(_url);
#pragma warning restore
                        //设置网页Http请求中Range属性(指定开始下载地方)
                        HWR.AddRange((int)lStartPos);

                        //从请求得到网页上数据
                        myResponse = (HttpWebResponse)HWR.GetResponse();
                        //指定文件流位置
                        fileStream.Seek(lStartPos, SeekOrigin.Begin);

                        //每次读取块数据并保存文件
                        Stream stream = myResponse.GetResponseStream();
                        byte[] bs = new byte[1024];
                        int read = stream.Read(bs, 0, bs.Length);
                        while (read > 0)
                        {
                            // Checked once per chunk, so a stop leaves the bytes written so far in
                            // the temp file for the next Download to resume from.
                            if (isStop)
                            {
                                break;
                            }

                            fileStream.Write(bs, 0, read);
                            lStartPos += read;
                            // Example: with 512 bytes already on disk of a 2048-byte file, one
                            // 1024-byte chunk brings lStartPos to 1536 and progress to 75.
                            progress = lStartPos / tmp * 100;

                            // Flushing each chunk keeps the temp file length equal to the bytes
                            // received, and that length is what the next resume starts from.
                            fileStream.Flush();

                            read = stream.Read(bs, 0, bs.Length);
                            state = 1;
                            newStat = true;
                        }
                        stream.Close();
                        stream.Dispose();
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(string.Format("{0}, {1}", e.Message, _url));
                        // Returns without renaming, so the partial data stays in the temp file.
                        state = 4;
                        newStat = true;
                        fileStream.Close();
                        return;
                    }
                    finally
                    {
                        if (myResponse != null)
                        {
                            myResponse.Close();
                        }
                    }
                }
                else
                {
                    // The temp file is already at least the remote size, so no request is made and
                    // the file is renamed below.
                    progress = lStartPos / tmp * 100;
                }

                //关闭流 释放资源
                fileStream.Close();
                fileStream.Dispose();
                //检查是否完成下载
                if (!isStop)
                {
                    // Reached only when not stopped; the temp file becomes the final file.
                    File.Move(backUpFileName, completeFile);
                    progress = 100;
                    state = 2;
                    newStat = true;
                }
                else
                {
                    // The temp file is left in place under its "_tmp" name.
                    state = 3;
                    newStat = true;
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Close()
        {
            // If the transfer already finished, the final check still reports state 3 and skips
            // the rename.
            isStop = true;
        }

        //获得下载数据长度
        private long GetLength(string _fileUrl)
        {
            int statesCode = 200;
            try
            {
                //请求整个文件信息
                HttpWebRequest HWR = CreateHttpRequest(_fileUrl);
                // HEAD returns only headers, so ContentLength gives the size without transferring
                // the body.
                HWR.Method = "HEAD";
                HttpWebResponse myResponse = (HttpWebResponse)HWR.GetResponse();
                long length = myResponse.ContentLength;
                myResponse.Close();
                return length;
            }
            catch (WebException e)
            {
                Debug.LogError(string.Format("{0} {1}", e.Message, _fileUrl));
                state = 4;
                newStat = true;
                return -1;
            }
        }

        /// <summary>
        /// 创建GET方式的HTTP请求
        /// </summary>
        /// <param name="url">请求的URL</param>
        /// <returns></returns>
        public static HttpWebRequest CreateHttpRequest(string url)
        {
            HttpWebRequest httpWebRequest = null;
            //如果是发送HTTPS请求
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                // These ServicePointManager settings are process-wide and apply to every later
                // request, not only this one.
                ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | (SecurityProtocolType)768 | (SecurityProtocolType)3072; // 1.2支持不好，保留1.0兼容
                httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                // HTTPS requests are sent as HTTP/1.0, while plain HTTP keeps the default version.
                httpWebRequest.ProtocolVersion = HttpVersion.Version10;
            }
            else
            {
                httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
            }
            return httpWebRequest;
        }

        /// <summary>
        /// 验证证书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="errors"></param>
        /// <returns></returns>
        private static bool CheckValidationResult(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            // Accepts the server certificate only when validation reported no policy errors.
            return errors == System.Net.Security.SslPolicyErrors.None; //仅接受有效证书
        }
    }
}
