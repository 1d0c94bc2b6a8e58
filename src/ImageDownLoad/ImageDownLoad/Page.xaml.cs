/*
 * Fetches a relative image when the canvas loads, shows percent progress in a text block, then
 * displays the result in an image element. Page_Loaded binds the named children before starting
 * the request, because both handlers use those fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace ImageDownLoad
{
    public class Page : Canvas
    {

        #region Private Fields
        
        private System.Windows.Controls.Image imgDownload;
        private System.Windows.Controls.TextBlock txtProgress;

        // The downloader
        private Downloader _downloader = null;
        
        #endregion


        public Page()
        {
        }

        /// <summary>
        /// Looks up children by name; a missing or differently typed element leaves its field null.
        /// </summary>
        private void InitializeComponent()
        {
            this.imgDownload = base.FindName("imgDownload") as System.Windows.Controls.Image;
            this.txtProgress = base.FindName("txtProgress") as System.Windows.Controls.TextBlock;
        }

        public void Page_Loaded(object o, EventArgs e)
        {
            InitializeComponent();
            string strImageUrl = @"424.JPG";

            _downloader = new Downloader();
            _downloader.Completed += new EventHandler(downloader_Completed);
            _downloader.DownloadProgressChanged += new EventHandler(_downloader_DownloadProgressChanged);
            _downloader.Open("GET", new Uri(strImageUrl, UriKind.Relative));
            _downloader.Send();
        }


        /// <summary>
        /// Executes when a download is completed.
        /// </summary>
        private void downloader_Completed(object sender, EventArgs e)
        {
            // Fixed 800 by 600 size, whatever the image's own dimensions.
            imgDownload.Width = 800; imgDownload.Height = 600;
            imgDownload.SetSource(_downloader, null);
        }

        /// <summary>
        /// The fraction is scaled and floored, so a progress of 0.427 shows as "Loading... 42%".
        /// </summary>
        private void _downloader_DownloadProgressChanged(object sender, EventArgs e)
        {
            // Shows a textual status indicating loading progress
            this.txtProgress.Text = "Loading... " + System.Math.Floor(_downloader.DownloadProgress * 100) + "%";
        }
    }
}
