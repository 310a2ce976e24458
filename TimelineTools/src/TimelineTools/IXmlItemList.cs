using System;
using System.Collections;
using System.Collections.Generic;

namespace A
{
   /// <summary>
   /// List of XML items reachable by position, Guid or name.
   /// </summary>
   public interface IXmlItemList
   {
      int Count { get; }
      IXmlItem this[int index] { get; }
      IXmlItem this[Guid id] { get; }
      IXmlItem this[string name] { get; }
      /// <summary>
      /// Non-generic enumerator, so foreach yields object.
      /// </summary>
      IEnumerator GetEnumerator();
      void Add(IXmlItem item);
   }
}
