/*
 * checkInitializable has an empty body, so calling it has no effect.
 */
namespace com.quavanex.catjdialog.theme {
using java.lang;

public class CATToolkitInit
{
  public static void checkInitializable()
  {
  }
}
}
