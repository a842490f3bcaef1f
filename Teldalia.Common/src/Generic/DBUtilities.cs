using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Teldalia.Common.Generic
{
    public static class DBUtilities
    {
        #region DB Version utilities

        /// <summary>
        /// Convert version string to int. 
        /// "3.1.1" -> 311
        /// </summary>
        /// <param name="dbVersion"></param>
        /// <returns></returns>
        public static int GetDBVersionFromString(string dbVersion)
        {
            string version = dbVersion.Replace(".", "");
            int iVersion;
            if (!Int32.TryParse(version, out iVersion))
                iVersion = -1;  //Unknown

            return iVersion;
        }

        /// <summary>
        /// Get db version string from database ddl file
        /// </summary>
        /// <param name="ddlSchemaFile">database ddl file</param>
        /// <returns>db version "3.1.1", "ERROR" if fails</returns>
        public static string GetDBVersionFromDDL(string ddlSchemaFile)
        {
            string strVersion = "";
            try
            {
                Regex regVerSchema = new Regex("DBVersion=(\\S*)");
                string strSchemaLine = File.ReadAllText(ddlSchemaFile);

                MatchCollection colMatches = regVerSchema.Matches(strSchemaLine);
                if (colMatches.Count > 0 && colMatches[0].Groups.Count > 1)
                    strVersion = colMatches[0].Groups[1].Value;
            }
            catch
            {
                strVersion = "ERROR";
            }

            return strVersion;
        }

        #endregion
    }
}
