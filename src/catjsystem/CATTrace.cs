using System;

namespace com.quavanex.catjsystem
{
	/// <summary>
	/// Writes lines to System.Diagnostics.Trace under the entity's names; under Mono,
	/// MONO_TRACE_LISTENER=Console.Error shows them.
	/// </summary>
	public class CATTrace
	{
    public enum TraceLevel
    {
      TRACE_USER_LIGHT_2
    }
    private CATTraceEntity _entity;
    public CATTrace(TraceLevel iLevel, CATTraceEntity iEntity)
    {
      _entity = iEntity;
    }
    public virtual void println(String iLine)
    {
      System.Diagnostics.Trace.WriteLine(iLine, _entity.ToString());
    }
  }

}
