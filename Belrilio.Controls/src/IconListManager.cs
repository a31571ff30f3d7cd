using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// Fills a small and a large image list with the shell icons of files, one icon per file
    /// extension, and gives the image index to use in a ListView.
    /// </summary>
    public class IconListManager
    {
        private readonly ImageList mSmall;
        private readonly ImageList mLarge;
        private readonly Dictionary<string, int> mIndexByExtension = new Dictionary<string, int>();

        public IconListManager(ImageList smallImageList, ImageList largeImageList)
        {
            mSmall = smallImageList;
            mLarge = largeImageList;
        }

        public int AddFileIcon(string path)
        {
            string extension = Path.GetExtension(path ?? "").ToLowerInvariant();
            int index;
            if (mIndexByExtension.TryGetValue(extension, out index))
                return index;

            Icon icon = null;
            try
            {
                if (File.Exists(path))
                    icon = Icon.ExtractAssociatedIcon(path);
            }
            catch (System.Exception)
            {
            }
            if (icon == null)
                icon = SystemIcons.WinLogo;

            index = mSmall.Images.Count;
            mSmall.Images.Add(icon);
            mLarge.Images.Add(icon);
            mIndexByExtension[extension] = index;
            return index;
        }
    }
}
