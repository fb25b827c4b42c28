using System;

namespace Obsaro.SfraInstrument
{

    /// <summary>
    /// Delegate to handle test progress.
    /// </summary>
    /// <param name="oSender">The sender.</param>
    /// <param name="e">Test progress event arguments.</param>
    public delegate void TestProgressEventHandler(object oSender, TestProgressEventArgs e);
    /// <summary>
    /// Delegate to handle test progress for updates during measurement
    /// </summary>
    /// <param name="oSender">The sender.</param>
    /// <param name="e">Test progress event arguments.</param>
    public delegate void HandleTestProgressUpdates(object oSender, TestProgressEventArgs e);

    /// <summary>
    /// Delegate to handle final results available
    /// </summary>
    /// <param name="result">The result.</param>
    public delegate void TestCompleteHandler(string result);

}
