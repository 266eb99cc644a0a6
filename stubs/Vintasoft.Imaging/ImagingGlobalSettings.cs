// Stand-in for the commercial imaging toolkit's licence registration, which no package registry
// serves. It holds only the Register members that VintaLicense calls. No key is valid here: every
// registration is refused with an exception, always.
using System;

namespace Vintasoft.Imaging
{
    public static class ImagingGlobalSettings
    {
        public static void RegisterImaging(string user, string email, string key) { Refuse("Imaging"); }
        public static void RegisterPdfReader(string key) { Refuse("PdfReader"); }
        public static void RegisterPdfWriter(string key) { Refuse("PdfWriter"); }
        public static void RegisterJbig2(string key) { Refuse("Jbig2"); }
        public static void RegisterJpeg2000(string key) { Refuse("Jpeg2000"); }
        public static void RegisterOcr(string key) { Refuse("Ocr"); }
        public static void RegisterDocCleanup(string key) { Refuse("DocCleanup"); }
        public static void RegisterPdfVisualEditor(string key) { Refuse("PdfVisualEditor"); }
        public static void RegisterAnnotation(string key) { Refuse("Annotation"); }

        private static void Refuse(string component)
        {
            throw new InvalidOperationException("Licence registration refused for " + component + ": this is a stand-in toolkit.");
        }
    }
}
