using System;
using System.Reflection;

namespace com.quavanex.catjsystem.catjsyxmlapp
{
	/// <summary>
	/// One registered element: the class it makes and the attributes it reads.
	/// </summary>
	public class CATXmlElement
	{
    private Type _class;
    private System.Collections.Hashtable _fields = new System.Collections.Hashtable();
    private System.Collections.Hashtable _setters = new System.Collections.Hashtable();
    public CATXmlElement(Type iClass)
    {
      _class = iClass;
    }
    /// <summary>
    /// The attribute sets the public field of that name, parsed to its type.
    /// </summary>
    public virtual void addAttribute(String iXmlName, String iField, bool iFlag)
    {
      _fields[iXmlName] = _class.GetField(iField);
    }
    /// <summary>
    /// The attribute's string is handed to the setter; the getter is not read back.
    /// </summary>
    public virtual void addAttribute(String iXmlName, String iGetter, String iSetter, bool iFlag)
    {
      _setters[iXmlName] = _class.GetMethod(iSetter, new Type[] {typeof(String)});
    }
    /// <summary>
    /// Makes the element's object with its (ICATXml parent) constructor and sets the registered
    /// attributes; the others are skipped.
    /// </summary>
    public virtual ICATXml create(ICATXml iParent, System.Xml.XmlElement iNode)
    {
      ICATXml obj = (ICATXml)Activator.CreateInstance(_class, new object[] {iParent});
      foreach (System.Xml.XmlAttribute attribute in iNode.Attributes)
      {
        FieldInfo field = (FieldInfo)_fields[attribute.Name];
        MethodInfo setter = (MethodInfo)_setters[attribute.Name];
        if (field != null)
          field.SetValue(obj, Convert.ChangeType(attribute.Value, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
        else if (setter != null)
          setter.Invoke(obj, new object[] {attribute.Value});
      }
      return obj;
    }
  }

}
