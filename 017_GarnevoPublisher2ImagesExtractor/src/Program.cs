/*
 * Command-line entry point that takes the PDF path, output folder, file name template and number
 * format as its first four arguments, runs the extractor, and prints one serialized line per saved
 * image to standard output. The exit code reports the outcome: 1 for fewer than four arguments, 2
 * for a missing PDF, 4 for any exception during extraction or output (its text goes to standard
 * error), and 0 otherwise, including when no image is found.
 */
using Garnevo.Publisher2.ImagesExtractor.ImageInfo;
using System;
using System.Collections.Generic;
using System.IO;

namespace Garnevo.Publisher2.ImagesExtractor {
    public class Program {
        public enum ReturnCodes {
            SUCCESS = 0,
            INVALID_ARGS = 1,
            PDF_FILE_NOT_EXISTS = 2,
            EXTRACT_EXCEPTION = 4,
        }

        public static void Main(string[] args) {
            if (args.Length < 4)
                Environment.ExitCode = (int)ReturnCodes.INVALID_ARGS;
            else {
                string pdfFilePath = args[0];
                string seoFolderPath = args[1];
                string seoImageNameTemplate = args[2];
                string seoImageNumberFormat = args[3];

                if (!File.Exists(pdfFilePath))
                    Environment.ExitCode = (int)ReturnCodes.PDF_FILE_NOT_EXISTS;
                else {
                    Extractor extractor = new Extractor();
                    try {
                        List<ImageInfoBase> imagesInfo = extractor.ExtractImagesAndSave(pdfFilePath, seoFolderPath, seoImageNameTemplate, seoImageNumberFormat);
                        // Lines are written only after extraction returns, so nothing is printed
                        // to standard output if extraction throws.
                        using (Stream console = Console.OpenStandardOutput())
                        using (StreamWriter writer = new StreamWriter(console))
                            foreach (ImageInfoBase imageInfo in imagesInfo)
                                writer.WriteLine(imageInfo.Serialize());

                        Environment.ExitCode = (int)ReturnCodes.SUCCESS;
                    } catch (Exception ex) {
                        using (Stream error = Console.OpenStandardError())
                        using (StreamWriter writer = new StreamWriter(error))
                            writer.WriteLine(ex);

                        Environment.ExitCode = (int)ReturnCodes.EXTRACT_EXCEPTION;
                    }
                }
            }
        }
    }
}
