namespace com.quavanex.catjdialog.theme {
using java.lang;
using java.awt;

public class CATToolkitInit
{
  /// <summary>
  /// Does nothing; kept as a callable entry point.
  /// </summary>
  public static void checkInitializable()
  {
  }
}
}
