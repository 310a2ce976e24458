using System;
using System.Collections;
using System.Collections.Generic;

namespace A
{
   /// <summary>
   /// List of XML items reachable by position, Guid or name.
   /// </summary>
   public interface LG
   {
      int Count { get; }
      MG this[int index] { get; }
      MG this[Guid id] { get; }
      MG this[string name] { get; }
      /// <summary>
      /// Non-generic enumerator, so foreach yields object.
      /// </summary>
      IEnumerator GetEnumerator();
      void Add(MG item);
   }
}
