/*
 * Holds a surface control ID together with its control type; the constructor sets both public
 * fields, and the two read-only properties return them unchanged.
 */
using nsVirtualApiGc;
using VCommonConsoleLib.Common;


namespace SiImpactEditor.Common
{
    public struct SurfaceConfiguration
    {
        public EGcControlID   m_eControlId;
        public EControlType    m_eControlType;

        public SurfaceConfiguration(EGcControlID ControlId, EControlType ControlType)
        {
            m_eControlId = ControlId;
            m_eControlType = ControlType;
        }
        
        public EGcControlID ControlId
        {
            get { return m_eControlId; }
        }
         
        public EControlType ControlType
        {
            get { return m_eControlType; }
        }
    }
}
