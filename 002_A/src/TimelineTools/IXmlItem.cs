using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace TimelineTools
{
   /// <summary>
   /// Contract for an item in an XML tree: identity, depth, attributes, child access and
   /// persistence.
   /// </summary>
   public interface IXmlItem
   {
      /// <summary>
      /// Id and Level are read-only; Level gives the item's depth.
      /// </summary>
      Guid Id { get; }
      int Level { get; }
      IXmlItemList GetChildNodes();
      void Clear();
      void Reset();
      bool HasChildNodes { get; }
      /// <summary>
      /// The generic getters take a fallback value that is returned when no value can be produced.
      /// </summary>
      string FormatValue<TYPE>(TYPE defaultValue);
      void SetValue<TYPE>(TYPE value);
      bool HasAttribute(string name);
      void AppendObject(Object value);
      void LoadObject(Object value);
      string GetAttribute(string name);
      string GetChildValue(string name);
      string Name { get; }
      string Value { get; set; }
      /// <summary>
      /// The overloads without a path work with FilePath.
      /// </summary>
      void Save(string filePath);
      void Save();
      bool Load(string filePath);
      bool Load();
      string FilePath { get; set; }
      string InnerText { get; set; }
      XmlNode Node { get; }
      ArrayList GetAttributes();
      void RemoveAttributes();
      void RemoveChildNodes();
      /// <summary>
      /// Copies this item into the given container.
      /// </summary>
      void CopyTo(IXmlItem container);
      void Remove();
      void RemoveAttribute(string name);
      void RemoveChild(string name);
      void RemoveChildren(string name);
      void RenameAttribute(string name, string newName);
      ArrayList GetChildren();
      void RemoveChildById(string id);
      IXmlItem AddChild(string name);
      IXmlItem AddChild(string name, string value);
      /// <summary>
      /// The overloads taking a bool choose case-sensitive or case-insensitive name matching.
      /// </summary>
      IXmlItem GetChild(string id);
      IXmlItem FindChild(string id);
      IXmlItem FindDescendant(string id);
      IXmlItem FindDescendant(string id, bool caseSensitive);
      IXmlItem FindChild(string id, bool caseSensitive);
      /// <summary>
      /// Returns the named child, creating it when it does not exist.
      /// </summary>
      IXmlItem GetOrAddChild(string id);
      IXmlItem GetParent();
      IXmlItem AddPrefixedChild(string id, string prefix);
      IXmlItem InsertChild(string id);
      IXmlItem AddChildWithId(string name, Guid id);
      IXmlItem AddChildWithId(string name, string value, Guid id);
      IXmlItem SetChildValue(string id, string value);
      IXmlItem SetChild(string id, Guid value);
      IXmlItem ImportNode(IXmlItem node);
      IXmlItem SetChild(string id);
      IXmlItem SetChild(string id, string value);
      TYPE GetValue<TYPE>(string name, TYPE defaultValue);
      TYPE GetValue<TYPE>(string name);
      /// <summary>
      /// Indexer reads and writes values by name.
      /// </summary>
      string this[string name] { get; set; }
      Object GetValue(Type type, string name);
      Object GetValue(Type type, string name, Object defaultValue);
      void SetAttributeValue(string name, Object value);
      XmlDocument GetDocument();
      ArrayList ToArrayList<TYPE>();
      List<TYPE> ToList<TYPE>();
      ArrayList ToTypedArrayList<TYPE>();
   }
}
