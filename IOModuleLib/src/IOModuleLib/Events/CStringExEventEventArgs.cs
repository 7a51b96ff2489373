/*
 * Carries a string payload for an event, tagged with its HCA class, state variable id and index.
 * The constructor sets all four properties, and each stays settable afterwards.
 */
using System;

namespace IOModuleLib.Events
{
  public class CStringExEventEventArgs : EventArgs
  {
    public CStringExEventEventArgs(uint nHcaClass, uint nStateVariableId, uint nIndex, string strData)
    {
      this.HCAClass = nHcaClass;
      this.StateVariableId = nStateVariableId;
      this.Index = nIndex;
      this.Data = strData;
    }

    public uint HCAClass
    {
      get;
      set;
    }
    public uint StateVariableId
    {
      get;
      set;
    }
    public uint Index
    {
      set;
      get;
    }
    public string Data
    {
      get;
      set;
    }
  }
}
