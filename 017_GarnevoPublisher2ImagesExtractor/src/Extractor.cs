/*
 * Extracts the images drawn on the first page of a PDF, saves each one as a JPEG in an output
 * folder, and returns the position and size of each image it saved. The public method stores its
 * four arguments in fields and loads the document. If the page has no images, it returns an empty
 * list and leaves the folder alone. Otherwise it creates the folder if needed and passes the image
 * list to the private helper. The helper redraws each image at its placed size into a new bitmap
 * and writes it to disk, and it restarts the whole pass when rendering raises an access violation.
 */
using Garnevo.Publisher2.ImagesExtractor.ImageInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using TallComponents.PDF.Rasterizer;

namespace Garnevo.Publisher2.ImagesExtractor {
    /// <summary>
    /// Class that allow the extraction of PDF images.
    /// </summary>
    internal class Extractor {
        /// <summary>
        /// Set on each call to ExtractImagesAndSave and read by the helper, including its retries,
        /// to build output names and paths.
        /// </summary>
        private string m_PdfFilePath, m_SeoFolderPath, m_SeoImageNameTemplate, m_SeoImageNumberFormat;

        public List<ImageInfoBase> ExtractImagesAndSave(string pdfFilePath, string seoFolderPath, string seoImageNameTemplate, string seoImageNumberFormat) {
            m_PdfFilePath = pdfFilePath;
            m_SeoFolderPath = seoFolderPath;
            m_SeoImageNameTemplate = seoImageNameTemplate;
            m_SeoImageNumberFormat = seoImageNumberFormat;

            Document document;
            using (FileStream fileStream = File.OpenRead(m_PdfFilePath))
                document = new Document(fileStream);

            // Only the first page is read, so images on other pages are never returned.
            Page page = document.Pages[0];
            List<ExtractedImageInfo> images = page.ExtractImages().ToList();
            if (images.Count == 0)
                //No image was found in the PDF.
                return new List<ImageInfoBase>();
            else {
                if (!Directory.Exists(seoFolderPath))
                    Directory.CreateDirectory(seoFolderPath);

                return extractImagesAndSave(images, 0);
            }
        }


        /// <summary>
        /// Extract images and saves them as JPG to the output directory.
        /// </summary>
        /// <param name="images">Images extracted from the PDF page.</param>
        /// <param name="attempt">Current attempt number.</param>
        /// <returns>List of extracted images informations.</returns>
        [HandleProcessCorruptedStateExceptions()]
        private List<ImageInfoBase> extractImagesAndSave(List<ExtractedImageInfo> images, int attempt) {
            if (attempt > 10) // max 10 attempts.
                return new List<ImageInfoBase>();

            List<ImageInfoBase> imagesInfo = new List<ImageInfoBase>();

            for (int i = 0; i < images.Count; i++) {
                ExtractedImageInfo imageInfo = images[i];

                // The code reads elements 0 and 3 as the horizontal and vertical scales and
                // elements 4 and 5 as the placement offset; an array of any other length causes
                // the image to be skipped.
                float[] tabElements = imageInfo.Transformation.Elements;

                if (tabElements.Length == 6) {
                    float imageWidth = Math.Abs(tabElements[0]);
                    float imageHeight = Math.Abs(tabElements[3]);

                    TallComponents.PDF.Rasterizer.Rectangle imageRectangle = new TallComponents.PDF.Rasterizer.Rectangle(tabElements[4], tabElements[5], imageWidth, imageHeight);

                    // These are the ratios of placed size to source pixels. For example, a 400 px
                    // wide bitmap placed 100 units wide gives 0.25, which is below 0.5, so it
                    // becomes 0.5 with extraScale 2 and the output is 200 px wide.
                    float scaleX = imageWidth / imageInfo.Bitmap.Width;
                    float scaleY = imageHeight / imageInfo.Bitmap.Height;
                    double extraScale = 1;

                    if (scaleX < 0.5f || scaleY < 0.5f) {
                        // If we divide by 2 it's almost equals, wo have more precise images for low scales.
                        scaleX *= 2;
                        scaleY *= 2;
                        extraScale *= 2;
                    }

                    int outImgWidth = (int)Math.Round(imageWidth * extraScale);
                    int outImgHeight = (int)Math.Round(imageHeight * extraScale);

                    if (outImgWidth < 5 || outImgHeight < 5)
                        // If the image is two smal, wo don't bother with it.
                        continue;

                    using (Bitmap outImageBitmap = new Bitmap(outImgWidth, outImgHeight))
                    using (Graphics gr = Graphics.FromImage(outImageBitmap)) {
                        // Only the diagonal of the matrix is kept and the skew terms are zeroed,
                        // so the bitmap is scaled and possibly mirrored but never rotated. The
                        // rectangle above was built before these elements are overwritten.
                        tabElements[0] = Math.Sign(tabElements[0]) * scaleX;

                        tabElements[1] = 0;
                        tabElements[2] = 0;

                        tabElements[3] = Math.Sign(tabElements[3]) * scaleY;

                        // A negative scale draws into negative coordinates. Offsetting that axis
                        // by the output size moves the drawing back toward the bitmap.
                        tabElements[4] = tabElements[0] < 0 ? outImgWidth : 0;
                        tabElements[5] = tabElements[3] < 0 ? outImgHeight : 0;

                        gr.Transform = new System.Drawing.Drawing2D.Matrix(tabElements[0], tabElements[1], tabElements[2],
                            tabElements[3], tabElements[4], tabElements[5]);

                        // Numbering uses the image's position in the page list, so skipped images
                        // leave gaps; with template "img{0}.jpg" and format "000", the first image
                        // becomes img001.jpg.
                        string imgName = string.Format(m_SeoImageNameTemplate, (i + 1).ToString(m_SeoImageNumberFormat));
                        string seoImageFilePath = Path.Combine(m_SeoFolderPath, imgName);

                        try {
                            gr.DrawImage(imageInfo.Bitmap, new System.Drawing.Point(0, 0));
                            // FileMode.Create overwrites any file with the same name, which is
                            // what lets a retry write the same names again.
                            using (FileStream extractedFileStream = new FileStream(seoImageFilePath, FileMode.Create, FileAccess.Write))
                                outImageBitmap.Save(extractedFileStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        } catch (AccessViolationException) {
                            // We don't care this image.
                            // Try again.
                            outImageBitmap.Dispose();
                            gr.Dispose();
                            GC.SuppressFinalize(outImageBitmap);
                            GC.SuppressFinalize(gr);
                            // The retry starts over from the first image with a new result list.
                            // Attempts 0 through 10 run, and attempt 11 returns an empty list even
                            // though files written by earlier passes stay on disk.
                            return extractImagesAndSave(images, attempt + 1);
                        } catch (ExternalException) {
                            // We don't care this image.
                            continue;
                        }

                        imagesInfo.Add(new SuccededImageInfo(imgName, imageRectangle.Left,
                            imageRectangle.Bottom, imageRectangle.Width, imageRectangle.Height));
                    }
                }
            }

            return imagesInfo;
        }
    }
}
