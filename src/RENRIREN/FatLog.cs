/*
 * Writes FAT log messages to a text file in the logs\FAT folder under the application directory,
 * creating the folder if missing. The file name is set when the object is created, from the local
 * date and time, as yyyyMMdd_HHmmss_FAT.log.
 */
using RENRIREN.My;
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RENRIREN
{
	public class FatLog
	{
		private string FatLogFile;

		public FatLog()
		{
			FatLogFile = null;

			// Create filename
			System.DateTime now = System.DateTime.Now;
			string curDate = now.Year.ToString() + now.Month.ToString("00") + now.Day.ToString("00") + "_";
			string curTime = now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");

			// Create log dir
			if (!(My.MyProject.Computer.FileSystem.DirectoryExists(My.MyProject.Application.Info.DirectoryPath + @"\logs\FAT\")))
				My.MyProject.Computer.FileSystem.CreateDirectory(My.MyProject.Application.Info.DirectoryPath + @"\logs\FAT\");

			// Setup logfile
			FatLogFile = My.MyProject.Application.Info.DirectoryPath + @"\logs\FAT\" + curDate + curTime + "_FAT.log";
		}

		public void AddOutput(string message)
		{

			// Opened in append mode and closed per message, so each line is on disk when the call
			// returns, and a log created in the same second is extended rather than replaced.
			using (var fatLog = new System.IO.StreamWriter(FatLogFile, true))
			{
				// Add message
				fatLog.Write(message + "\r\n");
				fatLog.Close();
			}
		}
	}
}
