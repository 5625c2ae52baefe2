using System;
using System.Configuration;
using System.IO;
using System.Net;

namespace JT65LogView
{
    public class misc
    {
        public string hrdDotExplainText1 = "HRD cannot import a log where the frequency is written\r\n"
                                         + "with a comma (like 14,076). A copy of the log with every\r\n"
                                         + "comma turned into a dot is made here, for importing into HRD.";

        public string hrdDotExplainText2 = "Makes a copy of the log where every comma is turned into a dot,\r\n"
                                         + "so HRD can import it (see Setup for the folder).";

        /// <summary>
        /// The newest beta version (Major.Minor.Build.Revision) published on the web site.
        /// </summary>
        public string getBetaVersion()
        {
            return getPublishedVersion("betaversion.txt");
        }

        /// <summary>
        /// The newest final version (Major.Minor.Build.Revision) published on the web site.
        /// </summary>
        public string getFinalVersion()
        {
            return getPublishedVersion("finalversion.txt");
        }

        /// <summary>
        /// Reads one plain-text version file from the site set in App.config (versionCheckSite);
        /// when it cannot be read the running version is given, so no new version is offered.
        /// </summary>
        private string getPublishedVersion(string versionFileName)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["versionCheckSite"] + versionFileName);
                request.Timeout = 5000;

                using (WebResponse response = request.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    return sr.ReadToEnd().Trim();
                }
            }
            catch
            {
                return JT65LogViewVersion.AssemblyInfo.AssemblyFileVersion;
            }
        }
    }
}
