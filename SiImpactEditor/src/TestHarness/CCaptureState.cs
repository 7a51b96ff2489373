/*
 * Records control states into caller-supplied dictionaries keyed by control ID, through one shared
 * instance reached via CaptureStateInstance. Each overload overwrites any entry already held for
 * that ID.
 */
using System.Windows.Media;

using System.Collections.Generic;

using VCommonConsoleLib.Common;

using VirtualUserControlLib.ViewModels;

namespace SiImpactEditor.TestHarness
{
   public class CCaptureState
   {
      #region Members

      /// <summary>
      /// Created once when the type is first used; the private constructor blocks other instances,
      /// so every caller shares this object.
      /// </summary>
      private static readonly CCaptureState m_cCaptureState = new CCaptureState();

      #endregion

      #region Singleton Constructor

      private CCaptureState()
      {}

      #endregion

      #region Methods

      public void vCaptureState(Dictionary<int, string> dictCapture, int nControlID, string strColorData)
      {
         dictCapture[nControlID] = strColorData;
      }

      public void vCaptureState(Dictionary<int, int> dictCapture, int nControlID, int nValueData)
      {
         dictCapture[nControlID] = nValueData;
      }

      /// <summary>
      /// Builds a 15-entry on/off map of rotary LED segments: 0 where a segment's fill is the
      /// default brush, 1 otherwise. RotaryLED needs at least 15 elements or indexing throws.
      /// Brushes are compared with ==, which for brushes matches only the same brush object, not an
      /// equal colour.
      /// </summary>
      public void vCaptureState(Dictionary<int, int[]> dictCapture, int nControlID, SolidColorBrush scbDefaultFill, CRotaryLEDViewModel[] RotaryLED)
      {
         int[] nSegmentStatus = new int [15];

         for (int nSegment = 0; nSegment < 15; nSegment++)
         {
            nSegmentStatus[nSegment] = (scbDefaultFill == RotaryLED[nSegment].LEDFillColor) ? 0 : 1;
         }

         dictCapture[nControlID] = nSegmentStatus;
      }
      #endregion


      #region Properties

      public static CCaptureState CaptureStateInstance
      {
         get
         {
            return m_cCaptureState;
         }
      }
      
      #endregion
   }
}
