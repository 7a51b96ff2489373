using System;

namespace IOModuleLib.Events
{
  /// <summary>
  /// Event payload that carries one 16-bit value and its extended data together with the class, state
  /// variable and index it belongs to.
  /// </summary>
  public class CUInt16ExEventArgs : EventArgs
  {
    public CUInt16ExEventArgs(uint nHcaClass, uint nStateVariableId, uint nIndex, ushort nData, uint nExtendedData)
    {
      this.HCAClass = nHcaClass;
      this.StateVariableId = nStateVariableId;
      this.Index = nIndex;
      this.Data = nData;
      this.ExtendedData = nExtendedData;
    }

    public uint HCAClass { get; set; }
    public uint StateVariableId { get; set; }
    public uint Index { get; set; }
    public ushort Data { get; set; }
    /// <summary>
    /// For a grid value, the compact grid row; for a range flag, the range number.
    /// </summary>
    public uint ExtendedData { get; set; }
  }
}
