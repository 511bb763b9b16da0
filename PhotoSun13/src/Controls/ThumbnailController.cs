using System;
using System.IO;
using System.Threading;

namespace PhotoSun_13
{
    public delegate void ThumbnailControllerEventHandler(object sender, ThumbnailControllerEventArgs e);

    /// <summary>
    /// Carries the picture file a ThumbnailController event is about; null for OnEnd.
    /// </summary>
    public class ThumbnailControllerEventArgs : EventArgs
    {
        public string ImageFilename;

        public ThumbnailControllerEventArgs(string imageFilename)
        {
            ImageFilename = imageFilename;
        }
    }

    /// <summary>
    /// Lists a folder's pictures on a background thread: OnAdd for each picture file, then OnEnd.
    /// Handlers run on that thread, so they must Invoke to reach the controls.
    /// </summary>
    public class ThumbnailController
    {
        public delegate void ThumbnailControllerEventHandler(object sender, ThumbnailControllerEventArgs e);

        public event PhotoSun_13.ThumbnailControllerEventHandler OnAdd;
        public event PhotoSun_13.ThumbnailControllerEventHandler OnEnd;

        // The same exact spellings Form1.OpenFolder puts into srt_List, so the thumbnails and
        // srt_List hold the same files in the same order.
        private static readonly string[] extensions = { ".jpeg", ".JPEG", ".jpg", ".JPG", ".png", ".PNG", ".bmp", ".BMP", ".emf", ".EMF", ".gif", ".GIF", ".ico", ".ICO", ".exif", ".EXIF" };

        public void AddFolder(string folderPath)
        {
            Thread thread = new Thread(delegate () { AddFolderWorker(folderPath); });
            thread.IsBackground = true;
            thread.Start();
        }

        private void AddFolderWorker(string folderPath)
        {
            foreach (FileInfo file in new DirectoryInfo(folderPath).GetFiles())
            {
                if (Array.IndexOf(extensions, file.Extension) >= 0 && OnAdd != null)
                    OnAdd(this, new ThumbnailControllerEventArgs(file.FullName));
            }
            if (OnEnd != null)
                OnEnd(this, new ThumbnailControllerEventArgs(null));
        }
    }
}
