using System;

namespace com.quavanex.catjsystem
{
	/// <summary>
	/// The session's view of the process environment variables.
	/// </summary>
	public class CATEnvironment
	{
    public virtual String getValue(String iName, String iDefault)
    {
      String value = Environment.GetEnvironmentVariable(iName);
      return (value != null) ? value : iDefault;
    }
  }

}
