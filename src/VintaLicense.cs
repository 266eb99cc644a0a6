/*
 * Registers the imaging library's license keys with its global settings, at most once per process.
 * Init picks one of two key sets by asking WMI whether the local operating system is a server
 * edition. InitServer first overwrites the static key fields and licensee name with server values,
 * while InitClient registers the values the fields were initialized with. Both register the base
 * imaging license with the licensee name and email first, then the PDF reader and writer, JBIG2,
 * JPEG 2000, OCR, cleanup, PDF visual editor and annotation modules, each with its own key.
 */
using ExtRen.Properties;
using System;
using System.Linq;
using System.Management;

namespace ExtRen
{
    class VintaLicense
    {
        /// <summary>
        /// These start with the client keys. InitServer replaces them in place, so any later
        /// InitClient call in the same process would register the server values.
        /// </summary>
        private static String ImagingSDK = "<IMAGING_SDK_KEY>";
        private static String AnnotSDK = "<ANNOTATION_SDK_KEY>";
        private static String PdfReaderSDK = "<PDF_READER_SDK_KEY>";
        private static String PdfWriterSDK = "<PDF_WRITER_SDK_KEY>";
        private static String PdfVisualSDK = "<PDF_VISUAL_SDK_KEY>";
        private static String Jbig2SDK = "<JBIG2_SDK_KEY>";
        private static String Jpeg2000SDK = "<JPEG2000_SDK_KEY>";
        private static String OcrSDK = "<OCR_SDK_KEY>";
        private static String CleanupSDK = "<CLEANUP_SDK_KEY>";
        private static String BarcodeReader = "<BARCODE_READER_SDK_KEY>";
        private static String BarcodeWriter = "<BARCODE_WRITER_SDK_KEY>";

        private static String Email = "licensee@licensee.example"; 
        private static String User = "Example Licensee";
        /// <summary>
        /// Init sets this in a finally block, so registration is attempted only once per process
        /// even if it throws.
        /// </summary>
        private static bool inited = false;

        public static void InitServer()
        {
            // Only the licensee name and the keys change for servers; the email stays the same for
            // both key sets.
            User = "Example Licensee (Servers)";
            ImagingSDK = "<IMAGING_SDK_SERVER_KEY>";
            AnnotSDK = "<ANNOTATION_SDK_SERVER_KEY>";
            PdfReaderSDK = "<PDF_READER_SDK_SERVER_KEY>";
            PdfWriterSDK = "<PDF_WRITER_SDK_SERVER_KEY>";
            PdfVisualSDK = "<PDF_VISUAL_SDK_SERVER_KEY>";
            Jbig2SDK = "<JBIG2_SDK_SERVER_KEY>";
            Jpeg2000SDK = "<JPEG2000_SDK_SERVER_KEY>";
            OcrSDK = "<OCR_SDK_SERVER_KEY>";
            CleanupSDK = "<CLEANUP_SDK_SERVER_KEY>";
            BarcodeReader = "<BARCODE_READER_SDK_SERVER_KEY>";
            BarcodeWriter = "<BARCODE_WRITER_SDK_SERVER_KEY>";

            Vintasoft.Imaging.ImagingGlobalSettings.RegisterImaging(User, Email, ImagingSDK);

            // Vintasoft.Imaging.Pdf
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterPdfReader(PdfReaderSDK);
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterPdfWriter(PdfWriterSDK);

            // Vintasoft.Imaging.Codecs.Decoders
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterJbig2(Jbig2SDK);
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterJpeg2000(Jpeg2000SDK);

            Vintasoft.Imaging.ImagingGlobalSettings.RegisterOcr(OcrSDK);
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterDocCleanup(CleanupSDK);

            // Vintasoft.Imaging.Pdf.Forms.Visual
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterPdfVisualEditor(PdfVisualSDK);
            

            // Vintasoft.Imaging.Annotation
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterAnnotation(AnnotSDK);

            
        }

        public static void InitClient()
        { 
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterImaging(User, Email, ImagingSDK);

            // Vintasoft.Imaging.Pdf
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterPdfReader(PdfReaderSDK);
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterPdfWriter(PdfWriterSDK);

            // Vintasoft.Imaging.Codecs.Decoders
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterJbig2(Jbig2SDK);
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterJpeg2000(Jpeg2000SDK);

            Vintasoft.Imaging.ImagingGlobalSettings.RegisterOcr(OcrSDK);
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterDocCleanup(CleanupSDK);

            // Vintasoft.Imaging.Pdf.Forms.Visual
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterPdfVisualEditor(PdfVisualSDK);


            // Vintasoft.Imaging.Annotation
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterAnnotation(AnnotSDK);
        }

        public static bool IsServerOS()
        {
            return IsServerOS(Environment.MachineName);
        }

        /// <summary>
        /// Queries Win32_OperatingSystem through the \\computerName\root\CIMV2 namespace with
        /// impersonation and privileges enabled. It then maps ProductType: 1 (workstation) gives
        /// false, while 2 (domain controller) and 3 (server) give true.
        /// </summary>
        private static bool IsServerOS(String computerName)
        {
                try
                {
               
                    ConnectionOptions oConnectionOptions =new ConnectionOptions();
                    oConnectionOptions.EnablePrivileges = true;
                    oConnectionOptions.Impersonation = ImpersonationLevel.Impersonate;

                    ManagementScope oManagementScope = new ManagementScope(string.Format(@"\\{0}\root\CIMV2",computerName),oConnectionOptions);

                    ObjectQuery oObjectQuery = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                    using (ManagementObjectSearcher oManagementObjectSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery))
                    {
                        using (ManagementObjectCollection oManagementObjectCollection = oManagementObjectSearcher.Get())
                        {
                            // Exactly one operating system instance is expected. Any other count
                            // is thrown and ends as false in the catch below.
                            if (oManagementObjectCollection.Count != 1)
                                throw new ManagementException();
                            // WMI returns ProductType as a uint32, hence the unbox to uint.
                            uint productType = (uint)oManagementObjectCollection.OfType<ManagementObject>().First().Properties["ProductType"].Value;
                            switch (productType)
                            {
                                case 1:
                                    return false;
                                case 2:
                                    return true;
                                case 3:
                                    return true;
                                default:
                                    throw new ManagementException();
                            }
                        }
                    }
                }
                catch
                {
                    // Every failure, including WMI errors, an unexpected count or an unknown
                    // ProductType, is reported as a client OS, so Init uses InitClient.
                    return false;
                }
        }

        public static void Init()
        {
            // Because inited is set in finally, a registration that throws is not retried by later
            // calls, while its exception still reaches this caller.
            if (inited) return;
            try
            {
                if (IsServerOS())
                {
                    InitServer();
                }
                else
                {
                    InitClient();
                }
            }
            finally 
            { 
                inited = true; 
            }
        }
    }

}
