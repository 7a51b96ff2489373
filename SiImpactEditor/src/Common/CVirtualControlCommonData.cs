using System.Windows;

namespace SiImpactEditor.Common
{
    public static class CVirtualControlCommonData
    {
        /// <summary>
        /// There are 14 bands in Impact project GEQ
        /// </summary>
        public const int nGEQ_Bands = 14;

        /// <summary>
        /// Starts false. Being static, one value is shared process-wide.
        /// </summary>
        public static bool bEnableTestHarnessWindow = false;
    }
}
