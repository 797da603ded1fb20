/*
 * Defines the event types of a single HTTP download, and FileDownloader, which streams one
 * response body into DestinationFolder in 8 KB chunks. Download raises DownloadStarted once the
 * response and the output file are open. After each chunk it raises ProgressChanged with a
 * percentage, but only when the length is known. Once the file is closed it raises ProgressChanged
 * with 100 and then DownloadComplete. Request and I/O errors propagate to the caller and raise no
 * completion event.
 */
using System;
using System.IO;
using System.Net;

namespace ArmaAddonSynchroniser
{
    public delegate void DownloadProgressHandler(object sender, DownloadEventArgs e);
    public delegate void DownloadStartHandler(object sender, DownloadStartEventArgs e);
    /// <summary>
    /// Completion reuses the start arguments, which carry the saved file name.
    /// </summary>
    public delegate void DownloadCompleteHandler(object sender, DownloadStartEventArgs e);
    public delegate void DownloadListCompleteHandler(object sender);

    public class DownloadEventArgs : EventArgs
    {
        public int PercentDone;

        public DownloadEventArgs(int PercentDone)
        {
            this.PercentDone = PercentDone;
        }
    }

    public class DownloadStartEventArgs : EventArgs
    {
        public string FileName;

        public DownloadStartEventArgs(string FileName)
        {
            this.FileName = FileName;
        }
    }

    /// <summary>
    /// Fetches one URL over HTTP into a folder, under the last segment of the URL. Download returns when the
    /// file is saved, after DownloadStarted, ProgressChanged and DownloadComplete; errors are thrown.
    /// </summary>
    public class FileDownloader
    {
        public ICredentials downloadCredentials;
        public event DownloadProgressHandler ProgressChanged;
        public event DownloadStartHandler DownloadStarted;
        public event DownloadCompleteHandler DownloadComplete;

        public void Download(string Url, string DestinationFolder)
        {
            // Callers join a backslash before some file names ("/\Rem_MD5Sum.xml"); a URL path takes slashes.
            Url = Url.Replace("/\\", "/").Replace('\\', '/');
            string[] Segments = new Uri(Url).Segments;
            string FileName = Uri.UnescapeDataString(Segments[Segments.Length - 1]);
            HttpWebRequest Request = (HttpWebRequest)WebRequest.Create(Url);
            Request.Credentials = downloadCredentials;
            using (HttpWebResponse Response = (HttpWebResponse)Request.GetResponse())
            using (Stream Input = Response.GetResponseStream())
            using (FileStream Output = new FileStream(DestinationFolder + "\\" + FileName, FileMode.Create, FileAccess.Write))
            {
                if (DownloadStarted != null)
                    DownloadStarted(this, new DownloadStartEventArgs(FileName));
                // ContentLength is -1 when the server sends no length, and then the per-chunk
                // progress is skipped.
                long Length = Response.ContentLength;
                long Done = 0;
                byte[] Buffer = new byte[8192];
                int nRead;
                while ((nRead = Input.Read(Buffer, 0, Buffer.Length)) > 0)
                {
                    Output.Write(Buffer, 0, nRead);
                    Done += nRead;
                    if (ProgressChanged != null && Length > 0)
                        ProgressChanged(this, new DownloadEventArgs((int)(Done * 100 / Length)));
                }
            }
            if (ProgressChanged != null)
                ProgressChanged(this, new DownloadEventArgs(100));
            if (DownloadComplete != null)
                DownloadComplete(this, new DownloadStartEventArgs(FileName));
        }
    }
}
