/*
 * Declares four small enums, for node state, match mode, value kind and save mode, each with every
 * member numbered explicitly from zero.
 */
using System;

namespace TimelineTools
{
   public enum NodeState
   {
      None = 0,
      Added = 1,
      Changed = 2,
      Removed = 3
   }

   public enum MatchMode
   {
      Exact = 0,
      StartsWith = 1,
      EndsWith = 2,
      Contains = 3,
      Pattern = 4
   }

   public enum ValueKind
   {
      Text = 0,
      Integer = 1,
      Decimal = 2,
      Boolean = 3,
      Identifier = 4,
      Date = 5
   }

   public enum SaveMode
   {
      None = 0,
      Save = 1,
      SaveAs = 2,
      Backup = 3
   }
}
