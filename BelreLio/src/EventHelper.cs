using log4net;
using System;
using System.Reflection;

namespace BelreLio
{
  /// <summary>
  /// A Utility class to fire events inside a try-catch block. That way, a crashing
  /// or buggy  event handler won't bring down the whole application.
  /// </summary>
  public static class EventHelper
  {
    /// <summary>
    /// Fire a given Delegate using given args.
    /// </summary>
    /// <param name="del">An event/delegate that is possibly null. Can be retrieved
    /// by just using the name of the event in a null-dereferenced manner.</param>
    /// <param name="args">The args to pass to the Delegate when calling Invoke.</param>
    public static void Fire(Delegate del, params object[] args)
    {
      if (del == null)
      {
        return;
      }

      // Each subscriber is called on its own, so one throwing handler does not stop the rest.
      // Errors are logged and never rethrown.
      foreach (var handler in del.GetInvocationList())
      {
        try
        {
          // DynamicInvoke wraps a handler's exception in TargetInvocationException, so the log
          // shows that wrapper. An argument count or type mismatch is also caught here.
          handler.DynamicInvoke(args);
        }
        catch (Exception exception)
        {
          string exceptionMesssage = "$Exception In Firing Event";
          ILog oLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
          exceptionMesssage += exception;
          oLog.Error(exceptionMesssage);
        }
      }
    }
  }
}
