/*
 * Exposes one process-wide CControlMapping. The private constructor means only the static field
 * below creates an instance, and Instance always hands back that same object with the mapping
 * built in its constructor.
 */
using System.Windows;
using System.Xml.Serialization;
using System.IO.Ports;

namespace SiImpactEditor.Models
{
    public class CTestHarnessControlMapping
    {
        private CControlMapping m_ControlMapping;

        /// <summary>
        /// Constructor
        /// </summary>
        private CTestHarnessControlMapping()
        {
            m_ControlMapping = new CControlMapping();
        }

        public static CTestHarnessControlMapping Instance
        {
            get{return m_cTHMapping;}
        }

        public CControlMapping ControlMapping
        {
            get { return m_ControlMapping;}
        }

        /// <summary>
        /// Set once when the type is initialized, before Instance can first return it, even though
        /// it is declared after the property.
        /// </summary>
        private static readonly CTestHarnessControlMapping m_cTHMapping = new CTestHarnessControlMapping();
    }
}
