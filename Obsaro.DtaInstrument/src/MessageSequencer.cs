namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Maintains a list of messages sent from the DtaInstrument thread to the main thread.
    /// </summary>
    public class MessageSequencer
    {
        /// <summary>
        /// The object containing the current message.
        /// </summary>
        public TestResults Message
        {
            // Reading this property removes the oldest message. When the queue is empty it returns
            // a new WARN/NoMessage result, so callers never get null for an empty queue.
            get
            {
                lock (this)
                {
                    TestResults oTemp;
                    if (MsgQueue.Count == 0)
                    {
                        oTemp = new TestResults();
                        oTemp.Status = TEST_STATUS.WARN;
                        oTemp.Message = EM4kMsg.NoMessage;
                    }
                    else
                    {
                        oTemp = MsgQueue.Dequeue();
                    }
                    return oTemp;
                }
            }
            set
            {
                lock (this)
                {
                    // The queue grows as needed, so no pending message is lost however many
                    // are written before one is read.
                    MsgQueue.Enqueue(value);
                }
            }
        }

        private readonly System.Collections.Generic.Queue<TestResults> MsgQueue = new System.Collections.Generic.Queue<TestResults>();
    } // Class MessageSequencer
}  // Namespace Obsaro.DtaInstrument
