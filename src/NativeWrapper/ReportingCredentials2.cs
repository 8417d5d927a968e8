/*
 * Supplies fixed reporting settings to script as static getters: account name, password, server
 * base, upload path, and a report type prefix chosen by build type.
 */
using System;
using System.Runtime.InteropServices;

namespace NativeWrapper
{
    [global::Windows.Foundation.Metadata.Version(16777216u), global::Windows.Foundation.Metadata.Activatable(16777216u), global::Windows.Foundation.Metadata.Static(typeof(IReportingCredentialsStatic), 16777216u)]
    internal sealed class ReportingCredentials2 : IReportingCredentialsClass {    
        public static String getUser() {
            return "report-user";
        }
        public static String getPass() {
            return "<REPORTING_PASSWORD>";
        }
        
        public static String getBaseUrl(){
            return "https://report.example";
        }

        public static String getUri(){
            return "/reporting/upload/UploadData.php";
        }

        /// <summary>
        /// Equals is ordinal and case-sensitive: "pmbae" gives the PMBAE prefix, while "PMBAE" or
        /// any other value gives the VMBAE one, and a null buildType throws.
        /// </summary>
        public static String getInfoTypePrefix([In] String buildType){
            if (buildType.Equals("pmbae"))
            {
                return "RE-FUT-PMBAE-";
            }
            return "RE-FUT-VMBAE-";
        }
    }
}
