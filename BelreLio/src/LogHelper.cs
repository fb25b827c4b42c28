using System;
using log4net;
using log4net.Repository;
using log4net.Core;
using log4net.Repository.Hierarchy;

namespace BelreLio
{
  /// <summary>
  /// Provides a set of static methods that are useful for logging exceptions and
  /// chaning log levels.
  /// </summary>
  public static class LogHelper
  {
    /// <summary>
    /// Logs an exception and then throws it.  For use in obtaining a stack trace for debugging.
    /// The oSource argument should so the stack traces to the right logger.  For example,
    /// pass <b>this</b> if it's a non-static class.
    /// </summary>
    /// <param name="oException">The Exception to log and throw.</param>
    /// <param name="oSource">The calling instance (or class for non-statics.</param>
    public static void Throw(Exception oException, Object oSource)
    {
      // The logger is chosen from oSource's runtime type. A null oSource throws here before
      // anything is logged.
      ILog oLog = LogManager.GetLogger(oSource.GetType());
      oLog.Error(oException.ToString());
      // The rethrown exception's stack trace records this method as the throw site.
      throw oException;
    }

    /// <summary>
    /// Change the log level for one logger.  If logger name is null, then
    /// changes the root logger to the new level.
    /// </summary>
    /// <param name="sLogger">The name of the logger to change.</param>
    /// <param name="sLevel">The name of the new log level</param>
    public static void SetLoggerLevel(string sLogger, string sLevel)
    {
      // Get a handle to the repository.
      Hierarchy oRepo = (Hierarchy)LogManager.GetRepository();
      // The level is looked up by name, for example "DEBUG". An unknown name gives null, which
      // clears the logger's own level so it inherits from its parent.
      log4net.Core.Level eLevel = oRepo.LevelMap[sLevel];
      // The casts assume the default log4net Hierarchy repository. Otherwise they throw
      // InvalidCastException.
      Logger oLog = sLogger == null ? oRepo.Root
           : (Logger)((ILoggerWrapper)LogManager.GetLogger(sLogger)).Logger;
      oLog.Level = eLevel;
    }

    /// <summary>
    /// Change the log level for all loggers including root.
    /// </summary>
    /// <param name="sLevel">The name of the new log level</param>
    public static void SetAllLoggerLevels(string sLevel)
    {
      // Get a handle to the repository.
      Hierarchy oRepo = (Hierarchy)LogManager.GetRepository();
      log4net.Core.Level eLevel = oRepo.LevelMap[sLevel];

      // GetCurrentLoggers does not include the root, so the root is set separately below.
      foreach (var oLogger in oRepo.GetCurrentLoggers())
      {
        ((Logger)oLogger).Level = eLevel;
      }
       
      oRepo.Root.Level = oRepo.LevelMap[sLevel];
    }

    /// <summary>
    /// Returns the log level of a specified loger.  If the logger has no associated
    /// level, the return value is false.
    /// </summary>
    /// <param name="sLogger">The logger to get the level of</param>
    /// <param name="sLogLevel">The reference to string that is to receive the logger level</param>
    /// <returns></returns>
    public static bool GetLoggerLevel(string sLogger, ref string sLogLevel)
    {
      Logger oLog = null;
      if (sLogger != null)
      {
        // GetLogger creates the logger if it does not exist yet. A null sLogger returns false
        // rather than reading the root.
        oLog = (Logger)((ILoggerWrapper)LogManager.GetLogger(sLogger)).Logger;
      }

      // A null Level means the logger inherits its level, which is reported as false.
      if (oLog != null && oLog.Level != null)
      {
        sLogLevel = oLog.Level.ToString();
        return true;
      }
      else
      {
        return false;
      }

    }
  }
}
