using System;

namespace com.quavanex.catjsystem.catjsyxmlapp
{
	/// <summary>
	/// Binds XML elements to classes: each element becomes an object of its registered class, and
	/// is handed to its parent's addChild in document order.
	/// </summary>
	public class CATXmlApplication
	{
    private System.Collections.Hashtable _elements = new System.Collections.Hashtable();
    private String _location = null;
    /// <summary>
    /// The class registers its attributes through its own static contributeToXmlApplication.
    /// </summary>
    public virtual void addElement(String iTag, Type iClass)
    {
      CATXmlElement element = new CATXmlElement(iClass);
      iClass.GetMethod("contributeToXmlApplication").Invoke(null, new object[] {element});
      _elements[iTag] = element;
    }
    /// <summary>
    /// Folder of the files readXmlFile reads; null for none.
    /// </summary>
    public virtual void setXmlLocation(String iLocation)
    {
      _location = iLocation;
    }
    public virtual ICATXml readXmlFile(String iName)
    {
      System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
      doc.Load((_location != null) ? System.IO.Path.Combine(_location, iName) : iName);
      return create(null, doc.DocumentElement);
    }
    public virtual ICATXml readXmlStream(java.io.Reader iReader)
    {
      System.Text.StringBuilder text = new System.Text.StringBuilder();
      char[] buffer = new char[4096];
      int n;
      while ((n = iReader.read(buffer, 0, buffer.Length)) > 0)
        text.Append(buffer, 0, n);

      System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
      doc.LoadXml(text.ToString());
      return create(null, doc.DocumentElement);
    }
    private ICATXml create(ICATXml iParent, System.Xml.XmlElement iNode)
    {
      CATXmlElement element = (CATXmlElement)_elements[iNode.Name];
      if (element == null)
        throw new System.Xml.XmlException("Unregistered XML element: " + iNode.Name);

      ICATXml obj = element.create(iParent, iNode);
      if (iParent != null)
        iParent.addChild(obj);
      foreach (System.Xml.XmlNode child in iNode.ChildNodes)
      {
        if (child is System.Xml.XmlElement)
          create(obj, (System.Xml.XmlElement)child);
      }
      return obj;
    }
  }

}
