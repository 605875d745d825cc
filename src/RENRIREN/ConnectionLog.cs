/*
 * Names one log file per connection, in a logs folder beside the executable, creating the folder
 * when it is missing. The name is the local time as yyyyMMdd_HHmmss followed by the connection
 * text with colons turned into underscores. AddOutput appends messages to that file.
 */
using System.IO;
using RENRIREN.My;
using Microsoft.VisualBasic;

namespace RENRIREN
{
    public class ConnectionLog
    {
        private string ConnLogFile, SavedConnLogFile;

        public ConnectionLog()
        {
            ConnLogFile = null;
            SavedConnLogFile = null;

            var now = DateAndTime.Now;
            string logFileName = now.Year + now.Month.ToString("00") + now.Day.ToString("00") + "_" + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00") + "_" + MyProject.Forms.frmMain.cbBsConnection.Text.Replace(":", "_");
            if (!MyProject.Computer.FileSystem.DirectoryExists(MyProject.Application.Info.DirectoryPath + @"\logs\"))
                MyProject.Computer.FileSystem.CreateDirectory(MyProject.Application.Info.DirectoryPath + @"\logs\");
            ConnLogFile = MyProject.Application.Info.DirectoryPath + @"\logs\" + logFileName + ".log";
        }

        /// <summary>
        /// Opens the file in append mode for each message and closes it again, creating it on the
        /// first write, so nothing stays open between calls.
        /// </summary>
        public void AddOutput(string message)
        {
            // Write message and close file
            using (var sw = new StreamWriter(ConnLogFile, true))
            {
                sw.Write(message);
                sw.Close();
            }
        }
    }
}
