using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace A
{
   /// <summary>
   /// Contract for an item in an XML tree: identity, attributes, child access and
   /// persistence. XmlItem implements it.
   /// </summary>
   public interface IXmlItem
   {
      /// <summary>
      /// S and WB are read-only; WB gives the item's attribute count.
      /// </summary>
      Guid S { get; }
      int WB { get; }
      IXmlItemList A();
      void B();
      void C();
      bool D { get; }
      /// <summary>
      /// E writes an object's serialized markup into this node's children.
      /// </summary>
      string E<TYPE>(TYPE defaultValue);
      void F<TYPE>(TYPE value);
      bool G(string name);
      void H(Object value);
      void I(Object value);
      string J(string name);
      string K(string name);
      string L { get; }
      string M { get; set; }
      /// <summary>
      /// The overloads without a path work with M.
      /// </summary>
      void N(string filePath);
      void N();
      bool O(string filePath);
      bool O();
      string P { get; set; }
      string Q { get; set; }
      XmlNode R { get; }
      ArrayList T();
      void U();
      void V();
      /// <summary>
      /// Removes the given child item.
      /// </summary>
      void W(IXmlItem container);
      void Z();
      void AB(string name);
      void BB(string name);
      void CB(string name);
      void DB(string name, string newName);
      ArrayList EB();
      void FB(string id);
      IXmlItem GB(string name);
      IXmlItem GB(string name, string value);
      /// <summary>
      /// The overloads taking a bool create what is missing when it is true.
      /// </summary>
      IXmlItem HB(string id);
      IXmlItem FindChild(string id);
      IXmlItem JB(string id);
      IXmlItem JB(string id, bool create);
      IXmlItem FindChild(string id, bool create);
      /// <summary>
      /// Returns the first descendant with the name, searched depth first.
      /// </summary>
      IXmlItem KB(string id);
      IXmlItem LB();
      IXmlItem MB(string id, string prefix);
      IXmlItem NB(string id);
      IXmlItem OB(string name, Guid id);
      IXmlItem OB(string name, string value, Guid id);
      IXmlItem PB(string id, string value);
      IXmlItem QB(string id, Guid value);
      IXmlItem RB(IXmlItem node);
      IXmlItem QB(string id);
      IXmlItem QB(string id, string value);
      TYPE GetValue<TYPE>(string name, TYPE defaultValue);
      TYPE GetValue<TYPE>(string name);
      /// <summary>
      /// Indexer reads and writes values by name.
      /// </summary>
      string this[string name] { get; set; }
      Object GetValue(Type type, string name);
      Object GetValue(Type type, string name, Object defaultValue);
      void SetAttributeValue(string name, Object value);
      XmlDocument VB();
      ArrayList XB<TYPE>();
      List<TYPE> YB<TYPE>();
      ArrayList ZB<TYPE>();
      bool FileExists(string filePath);
   }
}
