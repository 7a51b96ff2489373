using System.Collections.Generic;
using TestHarnessLib.Models;

namespace TestHarnessLib.Common
{
    /// <summary>
    /// Structure having the queue of test case statements, and test case file name loaded or need to saved.
    /// </summary>
    public struct stTestCaseQueue
    {
        /// <summary>
        /// Copies of this struct share one queue; a default instance leaves it null.
        /// </summary>
        public Queue<CTestCaseStatement> m_queTestCaseStatement;
        public string m_strFileName;
    }
}
