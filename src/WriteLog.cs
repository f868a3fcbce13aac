/*
 * Queues log messages in a static list and hands them out oldest first, one per call, either to a
 * caller through getLogMsg or to a file through reapterWriteLog. Each written message is appended
 * after a timestamp line to a file named by today's date under the persistent path.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public class WriteLog
{
	private static WriteLog writeLog = new WriteLog();
	/// <summary>
	/// Static, so every instance shares one queue.
	/// </summary>
	private static List<string> list = new List<string>();

	public WriteLog ()
	{
	}
	
	public static WriteLog GetInstance ()
	{
		if (writeLog == null) {
			writeLog = new WriteLog ();
		}
		return writeLog;
	}
	
	public void log(string msg)
	{
		GLogger.Log("==============324234324====================");
		list.Add (msg);
	}
	
	public string getLogMsg()
	{
		GLogger.Log("==============324234324=======3232=============");
		// An empty queue gives an empty string rather than null.
		if (list.Count <= 0)return string.Empty;
		string message = list[0];
		list.RemoveAt (0);
		GLogger.Log("==============*/*/*/*/*/*/============="+message);
		return message;
	}
	
	public void reapterWriteLog()
	{
		if (list.Count <= 0) return;
		string message = list[0];
		// The message leaves the queue before the write; a failed write is only logged by the
		// catch below.
		list.RemoveAt (0);
		writeLogToFile (message);
	}
	
	private void writeLogToFile(string msg)
	{
		if (msg == string.Empty || msg == null)
			return;
		// Gives one file per local calendar day, so writes on a later day start a new file.
		string fileName = DateTime.Now.ToString ("yyyyMMdd") + ".log";
		try {
			string filePath = getPath ();
			GLogger.Log(filePath + "========");
			FileInfo fileInfo = new FileInfo (filePath + fileName);
			// Both branches write the same entry: the current time, the message and a blank line.
			if (!fileInfo.Exists) {
				using (StreamWriter sw = fileInfo.CreateText ()) {
					sw.WriteLine (DateTime.Now + "\n" + msg + "\n");
					sw.Close ();
				}
			} else {
				using (StreamWriter sw = fileInfo.AppendText ()) {
					sw.WriteLine (DateTime.Now + "\n" + msg + "\n");
					sw.Close ();
				}
			}
		} catch (Exception e) {
			GLogger.Log(e.Message);
		}
	}
	
	private string getPath()
	{
		return GameUtils.getPersistentPath ();
	}
}
