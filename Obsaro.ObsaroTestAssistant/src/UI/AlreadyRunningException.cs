/*
 * Exception for starting an asynchronous operation while one is already running, with a fixed
 * message.
 */
using System;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class AlreadyRunningException : ApplicationException
    {
        public AlreadyRunningException()
            : base("Asynchronous operation already running")
        {
        }
    }
}
