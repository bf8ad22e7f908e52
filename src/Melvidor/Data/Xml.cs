/*
 * Reads and writes the settings file through sConfiguration, and can load a whole file as text.
 */
using System;
using System.IO;

namespace Melvidor.Data
{
    /// <summary>
    /// xml操作
    /// </summary>
    public class Xml
    {
        /// <summary>
        /// 无参数的构造函数
        /// </summary>
        public Xml()
        {
        }

        #region Public methods

        /// <summary>
        /// Any failure, such as a missing file or denied access, returns an empty string, so an
        /// empty result can mean either an empty file or a failed read.
        /// </summary>
        private static string load(String path)
        {
            try
            {
                StreamReader sr = new StreamReader(path);

                string s = sr.ReadToEnd();

                sr.Close();

                return s;
            }
            catch
            {
                return "";
            }
        }

        public void readXml(String path)
        {
            sConfiguration.Read(path);
        }

        public void writeXml(String path)
        {
            // Writes a newly constructed sConfiguration to path, not one read earlier.
            sConfiguration.Write(path, new sConfiguration());
        }
        

        #endregion
    }
}
