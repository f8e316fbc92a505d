// Stand-in for two names of EPPlus 5 and newer, which are not served: the enum
// OfficeOpenXml.LicenseContext and the static ExcelPackage.LicenseContext property.
// EPPlus 4.5.3.3, which does the export, has neither and needs no licence context.
namespace OfficeOpenXml
{
    public enum LicenseContext
    {
        NonCommercial,
        Commercial
    }

    public static class ExcelPackageLicense
    {
        private static LicenseContext? licenseContext;

        extension(ExcelPackage)
        {
            public static LicenseContext? LicenseContext
            {
                get => licenseContext;
                set => licenseContext = value;
            }
        }
    }
}
