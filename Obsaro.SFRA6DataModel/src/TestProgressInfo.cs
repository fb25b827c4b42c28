/*
 * Carries a test progress stage together with a status text and an error flag. Only the stage is
 * set by the constructor, so StatusText starts null and HasErrors starts false until they are
 * assigned.
 */
using System;


namespace Obsaro.SFRA6DataModel
{
    public class TestProgressInfo 
    {


        ETestProgress m_eTestProgress;
        string m_sStatusText;
        bool m_bHasErrors;
        public ETestProgress Progress
        {
            get
            {
                return m_eTestProgress;
            }
            set
            {
                m_eTestProgress = value;
            }
        }

        public string StatusText
        {
            get
            {
                return m_sStatusText;
            }
            set
            {
                m_sStatusText = value;
            }
        }

        public bool HasErrors
        {
            get
            {
                return m_bHasErrors;
            }
            set
            {
                m_bHasErrors = value;
            }
        }
        public TestProgressInfo(ETestProgress eProgress)
        {
            Progress = eProgress;
        }



    }
}
