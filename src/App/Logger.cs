/*
 * Appends timestamped lines to one UTF-8 text file per day under PathHelper.GetLogRoot(). StartLog
 * must run first because it sets the file path that every write uses; WriteEntry then opens,
 * appends to and closes the file on each call. LogException, the success and failure reports and
 * the start and end markers all go through WriteEntry. IsEnabled always reports false, and
 * LogBytes, Flush, Suspend and similar calls do nothing.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace App
{
    internal static class Logger
    {
        public static void StartLog()
        {
            // The name is the root followed by today's long date string with no extension, so one
            // day's entries share a file, and the exact name follows the current culture's date
            // format.
            Logger.logFile = string.Format("{0}{1}", PathHelper.GetLogRoot(), DateTime.Today.ToLongDateString());
            Logger.WriteEntry("Init Log");
        }

        public static void EndLog()
        {
            Logger.WriteEntry("End Log");
            Logger.LogEmptyLine();
        }

        public static bool IsEnabled()
        {
            return false;
        }

        public static void LogState(bool value)
        {
        }

        public static void Flush()
        {
        }

        public static void Suspend()
        {
        }

        /// <summary>
        /// Builds a prefix such as "14:03:07.045 ": the long time string, a dot, the milliseconds
        /// padded to three digits, then a space.
        /// </summary>
        private static string GetTimestamp()
        {
            DateTime now = DateTime.Now;
            return now.ToLongTimeString() + "." + now.Millisecond.ToString("D3") + " ";
        }

        public static void Resume()
        {
        }

        public static void Reload()
        {
        }

        public static void Refresh()
        {
        }

        public static void LogBytes(byte[] temp)
        {
        }

        /// <summary>
        /// Writes the full exception text; a socket error adds a second line with both its numeric
        /// code and its SocketError name.
        /// </summary>
        public static void LogException(Exception error)
        {
            Logger.WriteEntry(Logger.GetTimestamp() + error.ToString());
            if (error is SocketException)
            {
                SocketException ex = error as SocketException;
                if (ex != null)
                {
                    Logger.WriteEntry(string.Format("ErrorCode {0}:{1}", ex.ErrorCode.ToString(), ex.SocketErrorCode.ToString()));
                }
            }
        }

        /// <summary>
        /// Nothing stays open between entries. If StartLog has not run, logFile is null and the
        /// StreamWriter constructor throws.
        /// </summary>
        public static void WriteEntry(string info)
        {
            string text = Logger.GetTimestamp();
            using (StreamWriter streamWriter = new StreamWriter(Logger.logFile, true, Encoding.UTF8))
            {
                streamWriter.WriteLine(text + info);
                streamWriter.Close();
            }
        }

        public static void LogEmptyLine()
        {
            Logger.WriteEntry("");
        }

        /// <summary>
        /// With isFastWriting the line reads "&gt;&gt;SUCCESS: Fastwriting,skip!", otherwise
        /// "&gt;&gt;SUCCESS"; the console color is put back afterwards.
        /// </summary>
        public static void CompleteOrSkip(bool isFastWriting = false)
        {
            if (isFastWriting)
            {
                ConsoleColor foregroundColor = Console.ForegroundColor;
                Console.ForegroundColor = ConsoleColor.Yellow;
                Logger.ReportSuccess("Fastwriting,skip!");
                Console.ForegroundColor = foregroundColor;
                return;
            }
            Logger.ReportSuccess(string.Empty);
        }

        /// <summary>
        /// Null, empty or whitespace-only text gives the bare marker.
        /// </summary>
        public static void ReportSuccess(string err)
        {
            if (string.IsNullOrWhiteSpace(err))
            {
                Logger.WriteEntry(">>SUCCESS");
                return;
            }
            Logger.WriteEntry(">>SUCCESS: " + err);
        }

        public static void ReportFailed()
        {
            Logger.ReportFailure(string.Empty);
        }

        public static void ReportFailure(string err)
        {
            if (string.IsNullOrWhiteSpace(err))
            {
                Logger.WriteEntry(">>FAILED");
                return;
            }
            Logger.WriteEntry(">>FAILED: " + err);
        }

        private static string logFile = null;
    }
}
