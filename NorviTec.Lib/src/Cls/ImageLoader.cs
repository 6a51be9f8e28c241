/*
 * Finds an image by name, first in a given folder and otherwise, only when no folder is given,
 * among the data files known to Utl, then loads it as a PdfSharp XImage. The two-argument
 * constructor does the lookup and sets IsReady and ImagePath. GetXImage wraps that constructor in
 * a using block. Dispose deletes tempFile if it is set.
 */
using System;
using System.IO;
using System.Linq;
using log4net;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace NorviTec.Cls
{
    public class ImageLoader : IDisposable
    {
        public bool IsReady { get; private set; }
        public string ImagePath { get; private set; }
        private string tempFile;

        private bool disposed = false;
        private string filePath;
        private string fileName;
        private string p;

        public ImageLoader(string filePath, string fileName)
        {
            this.filePath = filePath;
            this.fileName = fileName;
            IsReady = false;

            //first try to load image from package
            if (!string.IsNullOrWhiteSpace(filePath) && File.Exists(Path.Combine(filePath, fileName)))
            {
                IsReady = true;
                ImagePath = Path.Combine(filePath, fileName);
            }

            // image not in the package, try the data files
            if (!IsReady && string.IsNullOrWhiteSpace(filePath) && Utl.DataFileExists(fileName))
            {
                IsReady = true;
                ImagePath = Utl.DataFile(fileName);
            }
        }

        /// <summary>
        /// Only stores p, so IsReady stays false and ImagePath null.
        /// </summary>
        public ImageLoader(string p)
        {
            this.p = p;
        }


        #region Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // This flag makes later calls do nothing, so the explicit Dispose in GetXImage and the
            // using block's Dispose clean up once.
            if (disposed)
                return;

            if (disposing)
            {
                if (tempFile != null && File.Exists(tempFile))
                {
                    // Delete errors are swallowed and tempFile is still cleared.
                    try
                    {
                        File.Delete(tempFile);
                    }
                    catch (Exception)
                    {
                    }
                    tempFile = null;
                }
            }
            disposed = true;
        }
        #endregion


        internal static XImage GetXImage(string filePath, string fileName)
        {
            using (ImageLoader imageLoader = new ImageLoader(filePath, fileName))
            {
                if (imageLoader.IsReady)
                {
                    return XImage.FromFile(imageLoader.ImagePath);
                }
                else
                {
                    imageLoader.Dispose();
                }
            }
            // Reached only when neither lookup found the file.
            return null;
        }
    }
}
