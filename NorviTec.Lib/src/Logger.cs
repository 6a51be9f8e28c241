/*
 * Error, Warn and Info add an event to the in-memory list under the lock, then pass the same
 * message to log4net. The methods ending in 4 only forward to log4net, and Debug4 has no in-memory
 * version. The log4net logger is created on first use.
 */
using System;
using System.Collections.Generic;
using log4net;

namespace NorviTec {
  /// <summary>
  /// Static log that keeps every event in memory for the UI and also passes it to log4net. Events
  /// are added and cleared under a lock, as they may come from several threads.
  /// </summary>
  public class Logger {
    private readonly static object locker = new object();
    private static ILog log4 = null;

    private static List<LoggerEvent> events = new List<LoggerEvent>();

    public static int Count { get { return events.Count; } }

    public static void Clear() {
      lock(locker) events.Clear();
    }

    /// <summary>
    /// Returns the stored list itself, so readers see later additions and clears.
    /// </summary>
    public static List<LoggerEvent> Events {
      get { return events; }
    }



    public static void Error(string msg, Exception ex = null) {
      lock(locker) events.Add(new LoggerEvent { Lvl = LoggerEvent.Level.Error, Msg = msg, Ex = ex });
      Error4(msg, ex);
    }

    public static void Warn(string msg) {
      lock(locker) events.Add(new LoggerEvent { Lvl = LoggerEvent.Level.Warn, Msg = msg });
      Warn4(msg);
    }

    public static void Info(string msg) {
      lock(locker) events.Add(new LoggerEvent { Lvl = LoggerEvent.Level.Info, Msg = msg });
      Info4(msg);
    }

    
    /// <summary>
    /// Double-checked creation: the outer test skips locking once the logger exists, and the inner
    /// test keeps two threads from both creating it.
    /// </summary>
    private static void Ensure4() {
      if(log4 == null) {
        lock(locker) {
          if(log4 == null) {
            log4 = LogManager.GetLogger("ACFiller");
          }
        }
      }
    }

    public static void Error4(string msg, Exception ex = null) {
      Ensure4();
      log4.Error(msg, ex);
    }

    public static void Warn4(string msg) {
      Ensure4();
      log4.Warn(msg);
    }

    public static void Info4(string msg) {
      Ensure4();
      log4.Info(msg);
    }

    public static void Debug4(string msg)
    {
      Ensure4();
      log4.Debug(msg);
    }




  }

  public class LoggerEvent {
    /// <summary>
    /// Higher numbers mean more severe levels, so levels can be compared by value.
    /// </summary>
    public enum Level {
      Error = 500,
      Warn = 300,
      Audit = 200,
      Info = 100,
      Debug = 0
    }

    public Level Lvl { get; set; }
    public string Msg { get; set; }
    public Exception Ex { get; set; }
    
  }
}
