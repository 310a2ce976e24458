namespace TimelineTools
{
   /// <summary>
   /// Where ApplyFXWindow places an effect; the values stand in the order of TG.PutEffect's
   /// placement modes (A.EffectPlacement), whose index or name argument has the same type.
   /// </summary>
   public enum AdjMoveType
   {
      atTimeline,
      atEvent,
      atRegion,
      atFadeBoth
   }
}
