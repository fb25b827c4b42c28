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
                    // Equal indexes mean the queue is empty. The ring starts with 10 slots.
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
                    // When a write fills the ring, InputPtr would land on OutputPtr and the queue
                    // would look empty, so the ring is enlarged with the pending messages kept in order.
                    MsgQueue[InputPtr++] = value;
                    if (InputPtr == MsgQueue.Length)
                        InputPtr = 0;
                    if (InputPtr == OutputPtr)
                    {
                        TestResults[] oGrown = new TestResults[MsgQueue.Length * 2];
                        int iTail = MsgQueue.Length - OutputPtr;
                        System.Array.Copy(MsgQueue, OutputPtr, oGrown, 0, iTail);
                        System.Array.Copy(MsgQueue, 0, oGrown, iTail, OutputPtr);
                        OutputPtr = 0;
                        InputPtr = MsgQueue.Length;
                        MsgQueue = oGrown;
                    }
                }
            }
        }

        private int InputPtr, OutputPtr;
        private TestResults[] MsgQueue = new TestResults[10];
    } // Class MessageSequencer
}  // Namespace Obsaro.DtaInstrument
