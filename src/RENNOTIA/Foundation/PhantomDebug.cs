/*
 * Filters Unity console logging by a static severity level, trims oversized messages, and keeps a
 * separate test log that can also be appended to a file. All state is static and shared by every
 * caller: the current level, the test override flag and the test log file settings. Log and its
 * numeric overloads compare levels, while TestLog ignores levels and depends only on the override
 * flag.
 */
using System.IO;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace RENNOTIA.Foundation
{
public static class PhantomDebug 
{
    public const DebugLevelEnum NONE      = DebugLevelEnum.NONE;
    public const DebugLevelEnum CRITICAL  = DebugLevelEnum.CRITICAL;
    public const DebugLevelEnum MAJOR     = DebugLevelEnum.MAJOR;
    public const DebugLevelEnum MINOR     = DebugLevelEnum.MINOR;
    public const DebugLevelEnum TRIVIAL   = DebugLevelEnum.TRIVIAL;
    public const DebugLevelEnum TESTING   = DebugLevelEnum.TESTING;

    // ALL is always defaulted to the max enum value
    public enum DebugLevelEnum
    {
        NONE = 0, 
        CRITICAL,
        MAJOR,
        MINOR,
        TRIVIAL,
        TESTING,
        ALL = TESTING
    };

    /// <summary>
    /// The default TRIVIAL (4) shows CRITICAL through TRIVIAL and hides TESTING (5).
    /// </summary>
    private static DebugLevelEnum m_DebugLevel = DebugLevelEnum.TRIVIAL;
    // What we really want is 16384, but we are cutting this to be safe

    private const int DebugCutoffLength = 16384 - 34;
    private static bool m_TestOverrideOn = false;
    private static bool writeTestLogToFile = false;
    private static string testLogFileName = string.Empty;

    public static bool AllowEditorToPause = true;

    /// <summary>
    /// A message prints when its level is at or below the current level and neither is NONE; e.g.
    /// MINOR (3) prints at TRIVIAL (4) but not at MAJOR (2).
    /// </summary>
    public static void Log(DebugLevelEnum messageDebugLevel, string debugMessage) 
    {
        // determine if we need to log the message
        if( (messageDebugLevel <= m_DebugLevel) 
            && (m_DebugLevel != DebugLevelEnum.NONE)
            && (messageDebugLevel != DebugLevelEnum.NONE) ) 
        {
            // Anything longer is cut to its first 16350 characters, e.g. a 20000-character message
            // loses its last 3650.
            if(debugMessage.Length < DebugCutoffLength)
            {
                Debug.Log(debugMessage);
            }
            else
            {
                Debug.Log(debugMessage.Remove(DebugCutoffLength));
            }
        }
    }

    public static void Log(DebugLevelEnum messageDebugLevel, int debugMessage) 
    {
        Log(messageDebugLevel, debugMessage.ToString() );
    }

    public static void Log(DebugLevelEnum messageDebugLevel, float debugMessage) 
    {
        Log(messageDebugLevel, debugMessage.ToString() );
    }

    public static void Log(DebugLevelEnum messageDebugLevel, double debugMessage) 
    {
        Log(messageDebugLevel, debugMessage.ToString() );
    }

    public static void LogWithTime(DebugLevelEnum messageDebugLevel, string debugMessage) 
    {
        string timeString = PhantomUtil.PhantomGetTimeMS().ToString();
        Log(messageDebugLevel, timeString + ": " + debugMessage);
    }

    public static void SetDebugLevel(DebugLevelEnum debugLevel) 
    {
        m_DebugLevel = debugLevel;
    }

    public static DebugLevelEnum GetDebugLevel() 
    {
        return (m_DebugLevel);
    }

    /// <summary>
    /// The file copy is written only when appendToDebugWindow is true, file output is enabled and a
    /// file name is set; it omits the "TEST: " prefix the console line gets.
    /// </summary>
    public static void TestLog(string testMessage, bool appendToDebugWindow) 
    {
        if(m_TestOverrideOn)
        {
            string testOut = "TEST: " + testMessage;
            Debug.Log(testOut);
            if(appendToDebugWindow && writeTestLogToFile && (testLogFileName != string.Empty) )
            {
                WriteTestLogToFile(testMessage);
            }
        }
    }

    /// <summary>
    /// Passes false, so this overload never writes to the file.
    /// </summary>
    public static void TestLog(string testMessage) 
    {
        TestLog(testMessage, false);
    }

    public static void SetTestOverrideOn(bool testOverrideOn) 
    {
        m_TestOverrideOn = testOverrideOn;
    }

    public static void SetTestLogOutputFileName(string file)
    {
        testLogFileName = file;
        return;
    }

    /// <summary>
    /// Set the file name first: with an empty name the flag is forced back to false.
    /// </summary>
    public static void SetAllowTestLogOutputToFile(bool outputToFile)
    {
        writeTestLogToFile = outputToFile;
        if(testLogFileName == string.Empty)
        {
            writeTestLogToFile = false;
        }
    }

    private static void WriteTestLogToFile(string msg)
    {
        // Opens in append mode and closes after each message, so the file keeps lines from earlier
        // runs and no handle stays open between calls.
        using(StreamWriter sw = new StreamWriter (testLogFileName, true))
        {
            sw.WriteLine(msg);
        }
        return;

    }

    /// <summary>
    /// Leaves the level at NONE and the test override on, so all level-based logging stays silent
    /// afterwards until SetDebugLevel is called again.
    /// </summary>
    public static void TestPhantomDebug() 
    {
        Debug.Log("Test PhantomDebug Static Class");
        
        Log(DebugLevelEnum.TRIVIAL, "Trivial - By default, this should be displayed");
        Log(DebugLevelEnum.TESTING, "Testing - By default, this should NOT be displayed");
        Log(DebugLevelEnum.NONE, "None - this should never be displayed");
        TestLog("By default this should NOT be displayed");

        Debug.Log("...turning level to Testing");
        SetDebugLevel(DebugLevelEnum.TESTING);

        Debug.Log("...turning Test Override On");
        SetTestOverrideOn(true);

        Log(DebugLevelEnum.TESTING, "Testing - should now be displayed");
        TestLog("TestLog - should now be displayed");

        Log(DebugLevelEnum.NONE, "None -still should NOT be displayed");

        Debug.Log("... turning level to none (should be no more output)");
        SetDebugLevel( DebugLevelEnum.NONE);
        Log(DebugLevelEnum.NONE, "None - still (and never) should NOT be displayed");

        Log(DebugLevelEnum.CRITICAL, "Critical - Also not displayed");

        Debug.Log("End PhantomDebug Static Class Testing....");
    }

    /// <summary>
    /// When UNITY_EDITOR is undefined the call, including evaluation of its arguments, is removed
    /// at compile time.
    /// </summary>
    [Conditional("UNITY_EDITOR")]
    public static void Assert(bool comparison, string message)
    {
        if (!comparison)
        {
            Debug.LogError("Assert: " + message);
            // Debug.Break pauses the editor's play mode; setting AllowEditorToPause to false makes
            // a failed assert only log the error.
            if (AllowEditorToPause)
            {
                Debug.Break();
            }
        }
    }
}
}
