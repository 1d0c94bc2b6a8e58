// Stand-in for the Silverlight 1.1 runtime: only what Page.xaml.cs uses.
using System.Collections.Generic;

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}

namespace System.Windows
{
    public class Downloader
    {
        // The page's own address, set by its loader
        public static Uri BaseUri;
        public event EventHandler Completed, DownloadProgressChanged;
        public double DownloadProgress;
        public byte[] ResponseBody;
        private Uri _uri;

        public void Open(string verb, Uri uri)
        {
            _uri = new Uri(BaseUri, uri);
        }

        /// <summary>
        /// Downloads synchronously, unlike Silverlight: progress jumps to 1 and Completed fires
        /// before Send returns.
        /// </summary>
        public void Send()
        {
            ResponseBody = new System.Net.WebClient().DownloadData(_uri);
            DownloadProgress = 1;
            DownloadProgressChanged?.Invoke(this, EventArgs.Empty);
            Completed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace System.Windows.Controls
{
    public class Canvas
    {
        // The page's name scope, filled by its loader
        public Dictionary<string, object> Names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            return Names.GetValueOrDefault(name);
        }
    }

    public class Image
    {
        public double Width, Height;
        public byte[] Source;

        public void SetSource(Downloader downloader, string part)
        {
            // Ignores part, unlike Silverlight, which extracts that packaged file.
            Source = downloader.ResponseBody;
        }
    }

    public class TextBlock
    {
        public string Text;
    }
}
