/*
 * Reads the local version from Versions.xml in the startup folder, asks Update for the published
 * one, and on a mismatch warns the user and hands off to the updater executable:
 * CheckVersionFromXml feeds CompareVersion, which calls StartUpdater.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.IO;
using TaobaoSEO.update;
using userLib;

namespace Comparers
{
	internal class VersionChecker
	{

        public static void StartUpdater()
        {
            System.Windows.Forms.Application.Exit();
            Process.Start(Path.Combine(System.Windows.Forms.Application.StartupPath, "ZcUpdate.exe"));

        }

		public static void CompareVersion(string localVersion)
		{
			string version = localVersion.ToString();
			Update update = new Update();
			string ss = update.GetVerNumerSEO().Trim();
			// Plain string comparison, so any difference, older or newer, triggers the update,
			// while an empty reply skips the check.
			if (ss != "" && ss != version)
			{
				MessageBox.Show("已经发布最新版本，请更新", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);// 提示"已经发布最新版本，请更新"
                StartUpdater();
			}
		}
        //版本更新
		public static void CheckVersionFromXml()
		{
			
            XmlDocument xmlDocument = new XmlDocument();
            String path = Application.StartupPath + "\\Versions.xml";
			xmlDocument.Load(path);

			string xmlNodeValue = XmlHelper.GetXmlNodeValue(xmlDocument, "VerdionsNum");
			

			VersionChecker.CompareVersion(xmlNodeValue);
		}
	}
}
