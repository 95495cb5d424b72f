/*
 * Appends leveled, timestamped lines to velnonix.webapi.log through the shared Instance. Each
 * public method only chooses a level tag. Every tag is padded to nine characters so messages line
 * up, for example "[ERROR]   [yyyy.MM.dd HH:mm:ss]: message".
 */
using System.Reflection;

namespace System;

public class Logger
{
    public static readonly Logger Instance = new Logger();

    private const string FILE_NAME = "velnonix.webapi.log";
    private const string DATE_FORMAT = "yyyy.MM.dd HH:mm:ss";

    private const string LOG_LEVEL_INFO = "[INFO]   ";
    private const string LOG_LEVEL_WARNING = "[WARNING]";
    private const string LOG_LEVEL_ERROR = "[ERROR]  ";

    /// <summary>
    /// The directory and full path are computed once, beside the executing assembly. Every later
    /// call appends to that same file, creating it if it is missing, with a local-time stamp.
    /// </summary>
    private static readonly string DIRECTORY = IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
    private static readonly string FULL_PATH = IO.Path.Combine(DIRECTORY, FILE_NAME);

    public void LogInfo(string message)
    {
        Log(LOG_LEVEL_INFO, message);
    }

    public void LogWarning(string message)
    {
        Log(LOG_LEVEL_WARNING, message);
    }

    public void LogError(string message)
    {
        Log(LOG_LEVEL_ERROR, message);
    }

    private void Log(string logLevel, string message)
    {
        var now = DateTime.Now.ToString(DATE_FORMAT);

        IO.File.AppendAllText(FULL_PATH, $"{logLevel} [{now}]: {message}{Environment.NewLine}");
    }
}
