/*
 * Describes the result of a compile: the list of errors, the solution they came from, and an
 * overall code derived from that list. Result is computed on every read rather than stored, so
 * errors added later, such as wrapper errors appended by ShadowDomain, change it. CompilerError
 * carries the text, position, error number and temporary source file of one diagnostic. Both
 * classes are serializable, so they travel by value between application domains.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.FormulaEngine.Compiler
{
    [Serializable]
    public class CompilerResult
    {
        private List<CompilerError> m_cErrors;
        private Obsaro.FormulaEngine.Code.Solution m_oSource;

        public CompilerResult()
        {
            this.Errors = new List<CompilerError>();
        }

        /// <summary>
        /// A null list and an empty list both count as OK; a single entry of any kind makes the
        /// result Error.
        /// </summary>
        public ResultCode Result
        {
            get
            {
                if (Errors == null || Errors.Count == 0)
                {
                   return ResultCode.OK; 
                }
                return ResultCode.Error;
            }
        }

        /// <summary>
        /// The setter accepts null, and Result then reports OK.
        /// </summary>
        public List<CompilerError> Errors
        {
            get
            {
                return m_cErrors;
            }
            set
            {
                m_cErrors = value;
            }
        }

        public Obsaro.FormulaEngine.Code.Solution Source
        {
            get
            {
                return m_oSource;
            }
            set
            {
                m_oSource = value;
            }
        }

        public enum ResultCode
        {
            OK = 0,
            Error = -1
        }
       
        /// <summary>
        /// Errors that ProjectCompiler builds for missing references set only ErrorText, which
        /// holds the reference string; Line and Column stay 0 and the other strings stay null.
        /// </summary>
        [Serializable]
        public class CompilerError
        {
            private string m_sErrorText;
            private int m_iLine;
            private int m_iColumn;
            private string m_sErrorNumber;
            private String m_sSourceTempFile;

            public String ErrorText
            {
                get
                {
                    return m_sErrorText;
                }
                set
                {
                    m_sErrorText = value;
                }
            }

            public int Line
            {
                get
                {
                    return m_iLine;
                }
                set
                {
                    m_iLine = value;
                }
            }

            public int Column
            {
                get
                {
                    return m_iColumn;
                }
                set
                {
                    m_iColumn = value;
                }
            }

            public String ErrorNumber
            {
                get
                {
                    return m_sErrorNumber;
                }
                set
                {
                    m_sErrorNumber = value;
                }
            }

            public String SourceTempFile
            {
                get
                {
                    return m_sSourceTempFile;
                }
                set
                {
                    m_sSourceTempFile = value;
                }
            }
        }
    }
}
