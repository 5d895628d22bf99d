using com.ms.vjsharp.cor;

namespace com.quavanex.catjsystem.catjsyxmlapp
{
	/// <summary>
	/// An object made from an XML element; it receives the objects of its child elements.
	/// </summary>
	[JavaInterface]
	public interface ICATXml
	{
    void addChild(ICATXml child);
  }

}
