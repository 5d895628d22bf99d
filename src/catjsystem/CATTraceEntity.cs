using System;

namespace com.quavanex.catjsystem
{
	/// <summary>
	/// Names what writes a trace: its module and its component.
	/// </summary>
	public class CATTraceEntity
	{
    private String _module;
    private String _component;
    public CATTraceEntity(String iModule, String iComponent)
    {
      _module = iModule;
      _component = iComponent;
    }
    public override String ToString()
    {
      return _module + "." + _component;
    }
  }

}
