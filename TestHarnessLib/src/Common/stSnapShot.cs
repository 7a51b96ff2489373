using System.Collections.Generic;

namespace TestHarnessLib.Common
{
    /// <summary>
    /// Captured surface state keyed by control id: LED and glow colour names, fader values and
    /// the 15 encoder segments (0 dark, 1 bright). Copies of this struct share the dictionaries.
    /// </summary>
    public struct stSnapShot
    {
        public Dictionary<int, string> m_dictLEDStatus;
        public Dictionary<int, int> m_dictFaderStatus;
        public Dictionary<int, int[]> m_dictEncoderStatus;
        public Dictionary<int, string> m_dictFaderGlowStatus;

        public stSnapShot()
        {
            m_dictLEDStatus = new Dictionary<int, string>();
            m_dictFaderStatus = new Dictionary<int, int>();
            m_dictEncoderStatus = new Dictionary<int, int[]>();
            m_dictFaderGlowStatus = new Dictionary<int, string>();
        }
    }

    /// <summary>
    /// Script statements written from a diff snapshot, one list per dictionary of stSnapShot.
    /// </summary>
    public struct stDiffStatusMsgs
    {
        public List<string> m_LiLEDStatus;
        public List<string> m_LiFaderStatus;
        public List<string> m_LiEncoderStatus;
        public List<string> m_LiFaderGlowStatus;

        public stDiffStatusMsgs()
        {
            m_LiLEDStatus = new List<string>();
            m_LiFaderStatus = new List<string>();
            m_LiEncoderStatus = new List<string>();
            m_LiFaderGlowStatus = new List<string>();
        }
    }
}
