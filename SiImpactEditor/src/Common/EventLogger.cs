using System;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Windows;
using System.Security.Permissions;
using System.IO;

namespace SiImpactEditor.Common
{
    /// <summary>
    /// Provides version and assembly information of the application and the Gc Dll
    /// </summary>
    public sealed class EventLogger
    {
        #region Private Members;
        /// <summary>
        /// Assembly Property containing the current Assembly's Version
        /// </summary>
        private static string m_strAssemblyFileVersion = String.Empty;

        /// <summary>
        /// Property containing the Gc Dll's Version
        /// </summary>
        private static string m_strDllFileVersion = String.Empty;

        /// <summary>
        /// Const contains the application file path relative to the application's folder
        /// </summary>
        private const string m_str_APPLICATION_FILE_PATH = @"SiImpactEditor.exe";

        /// <summary>
        /// Const contains the Gc Dll file path relative to the application's folder
        /// </summary>
        private const string m_str_DLL_FILE_PATH = @"GcDLL.dll";

        #endregion Private Members;

        #region Private Methods
        #region GetCompVersion

        // If assembly version class is cached as part of initilized class then it may give stale information.
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        private static void GetCompVersion(EComponent EComponentType)
        {
            switch (EComponentType)
            {
                case EComponent.VirtualSi:
                    // The path is built from the application's folder, whatever the working
                    // directory. GetVersionInfo throws FileNotFoundException if the file is absent.
                    FileVersionInfo appVersion = FileVersionInfo.GetVersionInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_str_APPLICATION_FILE_PATH));
                    // String.Format turns a null FileVersion, from a file with no version
                    // resource, into an empty string.
                    m_strAssemblyFileVersion = String.Format(@"{0}", appVersion.FileVersion);
                    break;

                case EComponent.GcDLL:
                    FileVersionInfo dllVersion = FileVersionInfo.GetVersionInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_str_DLL_FILE_PATH));
                    m_strDllFileVersion = String.Format(@"{0} : Ver. {1}.{2}.{3}", dllVersion.ProductName, dllVersion.FileMajorPart,
                        dllVersion.FileMinorPart, dllVersion.FileBuildPart);
                    break;

                default:
                    break;
            }
            
        }
        #endregion (GetCompVersion)

        #region Log functions
        /// <summary>
        /// Log a message in event log with severity as 'Information'
        /// </summary>
        /// <param name="logText">Error message.</param>
        public static void vLog(string logText)
        {
        }
        #endregion(Log functions)

        #region (Create Event Log Sources)
        /// <summary>
        /// Creates Event Source in Application Event logs.
        /// </summary>
        /// <returns>Boolean indicating status</returns>
         private static bool CreateEventLogSource()
        {
             return true;
        }
        #endregion CreateEventLogSources

        private static void vGetEvents()
        {

        }
        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Gets the VirtualSi Assembly Version
        /// </summary>
        public static String AssemblyVersion
        {
            // LinkDemand checks only the immediate caller at JIT time. The getter repeats the
            // demand that GetCompVersion carries.
            [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
            get
            {
                // Calls GetCompVersion on every read, so the result tracks the file on disk now;
                // the cached field is only the hand-off.
                GetCompVersion(EComponent.VirtualSi);
                return m_strAssemblyFileVersion;
            }
        }

        /// <summary>
        /// Gets Gc Dll's version from the Dll file
        /// </summary>
        /// <returns>Gc Dll version</returns>
        public static String DllVersion
        {
            [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
            get
            {
                // Overwrites m_strDllFileVersion each time before returning it; the field holds no
                // value worth reading on its own.
                GetCompVersion(EComponent.GcDLL);
                return m_strDllFileVersion;
            }
        }

        /// <summary>
        /// Gets Assembly Title from the Calling Assembly
        /// </summary>
        /// <returns>Assembly Title</returns>
        public static String AssemblyTitle
        {
            get
            {
                // GetCallingAssembly gives the assembly of the code that read this property, so
                // the title can come from a different assembly than the file-name fallback below.
                object[] attributes = System.Reflection.Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // An empty Title counts as missing and falls through to the file name.
                    if (titleAttribute.Title.Length > 0)
                    {
                        return titleAttribute.Title;
                    }
                }
                // CodeBase is a URI string; only its last segment, minus the extension, is
                // returned.
                return Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Gets Copy right Information
        /// </summary>
        /// <value>Assembly Copyright holder.</value>
        /// <returns>Copy Right holder's name or empty string if not found</returns>
        public static string AssemblyCopyrightHolder
        {
            // Reads from the calling assembly, unlike AssemblyCompany and AssemblyProduct, which
            // read this assembly.
            get
            {
                // Get all Copyright attributes on this assembly
                object[] attributes = System.Reflection.Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                // If there aren't any Copyright attributes, return an empty string
                if (attributes.Length == 0)
                    return "";
                // If there is a Copyright attribute, return its value
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// Gets Assembly Company Name
        /// </summary>
        /// <value>Empty String if not Found else Assembly Company</value>
        public static String AssemblyCompany
        {
            get
            {
                // Get all Company attributes on this assembly
                Object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                // If there is no Company attribute, return an empty string
                if (attributes.Length == 0)
                    return String.Empty;
                // If there is a Company attribute, return its value
                return ((AssemblyCompanyAttribute)(attributes[0])).Company;
            }
        }

        /// <summary>
        /// Gets Product Name from the Assebmly
        /// </summary>
        /// <returns>Assembly Product Name</returns>
        public static String AssemblyProduct
        {
            get
            {
                // Get all Product attributes on this assembly
                Object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // If there is no Product attribute, return an empty string
                if (attributes.Length == 0)
                    return String.Empty;
                // If there is a Product attribute, return its value
                return ((AssemblyProductAttribute)(attributes[0])).Product;
            }
        }
        #endregion Public Methods
    }
}
