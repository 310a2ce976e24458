using System;
using System.Collections;
using System.Collections.Generic;

namespace TimelineTools
{
   /// <summary>
   /// Read-only list of XML items reachable by position, Guid or name.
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
   }
}
