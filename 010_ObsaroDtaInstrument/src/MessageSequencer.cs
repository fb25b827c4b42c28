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
                    // Equal indexes mean the queue is empty. The ring holds 10 slots.
                    if (InputPtr == OutputPtr)
                    {
                        oTemp = new TestResults();
                        oTemp.Status = TEST_STATUS.WARN;
                        oTemp.Message = EM4kMsg.NoMessage;
                    }
                    else
                    {
                        oTemp = MsgQueue[OutputPtr++];
                        if (OutputPtr == MsgQueue.Length)
                            OutputPtr = 0;
                    }
                    return oTemp;
                }
            }
            set
            {
                lock (this)
                {
                    // A write never checks for a full queue. An eleventh unread message moves
                    // InputPtr onto OutputPtr, so the queue then looks empty and the pending
                    // messages are lost.
                    MsgQueue[InputPtr++] = value;
                    if (InputPtr == MsgQueue.Length)
                        InputPtr = 0;
                }
            }
        }

        private int InputPtr, OutputPtr;
        private TestResults[] MsgQueue = new TestResults[10];
    } // Class MessageSequencer
}  // Namespace Obsaro.DtaInstrument
