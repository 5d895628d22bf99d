/*
 * Every getEnv call on a session returns the same environment object.
 */
using System;

namespace com.quavanex.catjsystem
{
	public class CATSession
	{
    private CATEnvironment _env = new CATEnvironment();
    public virtual CATEnvironment getEnv()
    {
      return _env;
    }
  }

}
