using System;

using com.quavanex.catjsystem;

namespace com.quavanex.catjdialog
{
	/// <summary>
	/// A dialog knows the session it was made in.
	/// </summary>
	public class CATDialog
	{
    private CATSession _session;
    public CATDialog(CATSession iSession)
    {
      _session = iSession;
    }
    public virtual CATSession getSession()
    {
      return _session;
    }
  }

}
