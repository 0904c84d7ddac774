/*
 * Holds a PageGeometry2 extension whose extent computation ignores the geometry and always returns
 * zero.
 */
namespace PdfExtensions2
{


    internal static class PdfExtensionMethods
    {
        #region Public Methods and Operators

        public static double ComputeExtent(this PageGeometry2 geometry)
        {
            return 0;
        }

        #endregion
    }
}
