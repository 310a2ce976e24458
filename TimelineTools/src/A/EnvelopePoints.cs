/*
 * Collects envelope points lying under a Vegas track event into editable items, writes their
 * levels back, removes them, or works out how far a selection may shift.
 * EnvelopePointItemList.A(Track, TrackEvent) records each point's offset from the event start. B()
 * later rewrites levels at the event's current start plus that offset, and A() deletes the points.
 * EnvelopePointItem keeps copies of a point's X and Y beside the live point and converts raw
 * levels to and from display units for each envelope type. PointValueFilter compares values by a
 * chosen method, and EnvelopePlateauList adds its segments' points to their envelopes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sony.Vegas;

namespace A {
public sealed class EnvelopePointItemList : List<EnvelopePointItem>
{
	private Track track;
	private Timecode start;
	/// <summary>
	/// Last timecode scanned by A(Track, TrackEvent), which may pull it in before the event's end.
	/// </summary>
	private Timecode end;
	/// <summary>
	/// Sign of the shift used by A(Timecode): zero means no shift, negative moves earlier, positive
	/// moves later. Only the ListBox constructor sets it.
	/// </summary>
	private int direction;
	public EnvelopePointItemList()
	{
	}
	public EnvelopePointItemList(Track sourceTrack, TrackEvent sourceEvent)
	{
		track = sourceTrack;
		start = sourceEvent.Start;
		end = sourceEvent.End;
	}
	/// <summary>
	/// Takes the selected items in the order of SelectedIndices. For a positive direction the order
	/// is reversed, so this[0] becomes the last selected item, which A(Timecode) uses for its bound
	/// check.
	/// </summary>
	public EnvelopePointItemList(ListBox list, int shiftDirection)
	{
		direction = shiftDirection;
		var selected = list.SelectedIndices;
		var index = 0;
		while (index < selected.Count)
		{
			var item = (EnvelopePointItem)list.Items[selected[index]];
			Add(item);
			index++;
		}
		if (direction > 0)
			Reverse();
	}
	public void A(Track sourceTrack, TrackEvent sourceEvent)
	{
		track = sourceTrack;
		start = sourceEvent.Start;
		end = sourceEvent.End;
		// If the next event on the same track starts before this one ends, the scan stops one
		// frame before that start. For example, with this event at frames 0–100 and the next
		// starting at 80, end becomes 79. The index test skips the last event, which has no next.
		if (sourceEvent.Index < (sourceEvent.Track.Events).Count - 1)
			if ((sourceEvent.Track.Events)[sourceEvent.Index + 1].Start < sourceEvent.End)
				end = (sourceEvent.Track.Events)[sourceEvent.Index + 1].Start - Timecode.FromFrames(1);
		// Any exception during the scan is swallowed, keeping whatever items were added before it.
		try
		{
			foreach (Envelope envelope in track.Envelopes)
				foreach (EnvelopePoint envelopePoint in envelope.Points)
					if (envelopePoint.X >= start)
						if (envelopePoint.X <= end)
						{
							var item = new EnvelopePointItem(envelopePoint, new EnvelopeListItem(envelope, sourceEvent, true));
							// Offset from the event start, which B() adds to the event's start
							// when writing the level back.
							item.offset = envelopePoint.X - start;
							item.evnt = sourceEvent;
							Add(item);
						}
		}
		catch
		{
		}
	}
	/// <summary>
	/// Removes each listed point from its envelope, walking from the last item to the first and
	/// then restoring the list order. Points at frame 0 are kept.
	/// </summary>
	public void A()
	{
		Reverse();
		foreach (var item in this)
			if (item.point.X != Timecode.FromFrames(0))
				item.wrapper.envelope.Points.Remove(item.point);
		Reverse();
	}
	/// <summary>
	/// Writes each item's Y at its event's current start plus its stored offset, so levels follow
	/// an event that has moved. Items need evnt set, as A(Track, TrackEvent) does.
	/// </summary>
	public void B()
	{
		foreach (var item in this)
		{
			var envelopeWrapper = item.wrapper;
			var position = item.evnt.Start + item.offset;
			// An item at frame 0 updates the envelope's first point instead of looking one up.
			if (item.X == Timecode.FromFrames(0))
			{
				((envelopeWrapper.envelope.Points)[0]).Y = item.Y;
				continue;
			}
			var envelopePoint = envelopeWrapper.envelope.Points.GetPointAtX(position);
			// When no point exists at that position, a new one is added with level 0 and receives
			// the item's level below.
			if (envelopePoint == null)
				if (position != Timecode.FromFrames(0))
				{
					envelopePoint = new EnvelopePoint(position, 0);
					envelopeWrapper.envelope.Points.Add(envelopePoint);
				}
			envelopePoint.Y = item.Y;
		}
	}
	/// <summary>
	/// Returns a shift in milliseconds that brings the first qualifying item to the given position.
	/// It returns zero when direction is zero or no item qualifies, and only the first item passing
	/// the tests decides the result.
	/// </summary>
	public double A(Timecode position)
	{
		var shift = 0.0;
		var cursor = position.ToMilliseconds();
		if (direction == 0)
			return shift;
		// For an event starting at 10000 ms and a position of 12000 ms, cursor becomes 2000, and a
		// point at 3000 gives a shift of −1000. The shift is reset to 0 if this[0] sits at 500 ms,
		// since 500 − 1000 is below zero.
		if (direction < 0)
		{
			foreach (var item in this)
				if (!item.wrapper.IsTrackEnvelope)
				{
					var trackEvent = item.wrapper.evnt;
					if (position >= trackEvent.Start)
						if (position <= trackEvent.End)
						{
							var pointTime = item.point.X.ToMilliseconds();
							// Event envelope points are relative to the event start, so the cursor
							// is made relative too. It keeps that value for later items in the
							// loop.
							cursor = (position - trackEvent.Start).ToMilliseconds();
							if (pointTime != 0)
								if (pointTime > cursor)
								{
									shift = cursor - pointTime;
									if (this[0].point.X.ToMilliseconds() + shift < 0)
										shift = 0;
									return shift;
								}
						}
				}
				else
				{
					// Track envelope points are compared with the absolute position in
					// milliseconds.
					var pointTime = item.point.X.ToMilliseconds();
					if (pointTime > cursor)
					{
						shift = cursor - pointTime;
						return shift;
					}
				}
		}
		else
		{
			foreach (var item in this)
				if (!item.wrapper.IsTrackEnvelope)
				{
					var trackEvent = item.wrapper.evnt;
					if (position >= trackEvent.Start)
						if (position <= trackEvent.End)
						{
							var pointTime = item.point.X.ToMilliseconds();
							cursor = (position - trackEvent.Start).ToMilliseconds();
							if (pointTime < cursor)
							{
								shift = cursor - pointTime;
								// The shift is refused when it would move this[0] past the event's
								// length. After the constructor's reverse, this[0] is the last
								// selected item.
								if (this[0].point.X.ToMilliseconds() + shift > trackEvent.Length.ToMilliseconds())
									shift = 0;
								return shift;
							}
						}
				}
				else
				{
					var pointTime = item.point.X.ToMilliseconds();
					if (pointTime < cursor)
					{
						shift = cursor - pointTime;
						return shift;
					}
				}
		}
		return shift;
	}
}
/// <summary>
/// Tests a value against a limit using the comparison chosen by Method. Method A, or any value
/// outside the enum, accepts every value.
/// </summary>
public sealed class PointValueFilter
{
	private ValueCompareMethod method;
	public PointValueFilter(ValueCompareMethod compareMethod)
	{
		Method = compareMethod;
	}
	public enum ValueCompareMethod
	{
		A,
		B,
		C,
		D,
		E,
		F
	}
	public ValueCompareMethod Method
	{
		get
		{
			return method;
		}
		set
		{
			method = value;
		}
	}
	public bool A(double value, double limit)
	{
		switch (Method)
		{
			case ValueCompareMethod.B:
				return value < limit;
			case ValueCompareMethod.C:
				return value <= limit;
			case ValueCompareMethod.D:
				return value > limit;
			case ValueCompareMethod.E:
				return value >= limit;
			case ValueCompareMethod.F:
				return value == limit;
			default:
				return true;
		}
	}
	/// <summary>
	/// Gets a label for the current method through IH.A. The label is empty for a value outside the
	/// enum.
	/// </summary>
	public string DisplayText
	{
		get
		{
			var text = "";
			switch (Method)
			{
				case ValueCompareMethod.A:
					text = IH.A(56069);
					break;
				case ValueCompareMethod.B:
					text = IH.A(134330);
					break;
				case ValueCompareMethod.C:
					text = IH.A(134353);
					break;
				case ValueCompareMethod.D:
					text = IH.A(134396);
					break;
				case ValueCompareMethod.E:
					text = IH.A(134425);
					break;
				case ValueCompareMethod.F:
					text = IH.A(134474);
					break;
			}
			return text;
		}
	}
}
/// <summary>
/// Pairs a live EnvelopePoint with the wrapper it came from. X and Y are copies taken at
/// construction, and later changes to the point do not update them.
/// </summary>
public sealed class EnvelopePointItem
{
	private static bool showFrames;
	private Timecode x;
	private double y;
	private EnvelopePoint envelopePoint;
	private EnvelopeListItem envelopeWrapper;
	private Timecode offsetTime;
	private TrackEvent trackEvent;
	public EnvelopePointItem(EnvelopePoint sourcePoint, EnvelopeListItem sourceWrapper)
	{
		point = sourcePoint;
		wrapper = sourceWrapper;
		X = sourcePoint.X;
		Y = sourcePoint.Y;
	}
	public Timecode X
	{
		get
		{
			return x;
		}
		set
		{
			x = value;
		}
	}
	public double Y
	{
		get
		{
			return y;
		}
		set
		{
			y = value;
		}
	}
	/// <summary>
	/// Stored inverted so the flag defaults to showing timecode; it is shared by every EnvelopePointItem.
	/// </summary>
	public static bool ShowTimecode
	{
		get
		{
			return !showFrames;
		}
		set
		{
			showFrames = !value;
		}
	}
	public EnvelopePoint point
	{
		get
		{
			return envelopePoint;
		}
		set
		{
			envelopePoint = value;
		}
	}
	public EnvelopeListItem wrapper
	{
		get
		{
			return envelopeWrapper;
		}
		set
		{
			envelopeWrapper = value;
		}
	}
	public Timecode offset
	{
		get
		{
			return offsetTime;
		}
		set
		{
			offsetTime = value;
		}
	}
	public TrackEvent evnt
	{
		get
		{
			return trackEvent;
		}
		set
		{
			trackEvent = value;
		}
	}
	public string TypeName
	{
		get
		{
			return A(point.EnvelopeType);
		}
	}
	/// <summary>
	/// Gets a label for an envelope type. Types not listed give an empty string.
	/// </summary>
	public static string A(EnvelopeType type)
	{
		var name = "";
		switch (type)
		{
			case EnvelopeType.Volume:
				name = IH.A(134491);
				break;
			case EnvelopeType.Pan:
				name = IH.A(134504);
				break;
			case EnvelopeType.Mute:
				name = IH.A(134511);
				break;
			case EnvelopeType.Composite:
				name = IH.A(134520);
				break;
			case EnvelopeType.FadeToColor:
				name = IH.A(134539);
				break;
			case EnvelopeType.Velocity:
				name = IH.A(134548);
				break;
			case EnvelopeType.MotionBlurAmount:
				name = IH.A(134565);
				break;
			case EnvelopeType.VideoSupersampling:
				name = IH.A(134598);
				break;
		}
		return name;
	}
	/// <summary>
	/// Converts the raw level into display units. Pan, FadeToColor, Composite and Velocity become
	/// percentages, MotionBlurAmount becomes a frame count, and Mute and VideoSupersampling stay
	/// raw. Volume goes through a formatted string from Q.C and is parsed back.
	/// </summary>
	public double Value
	{
		get
		{
			var result = 0.0;
			switch (point.EnvelopeType)
			{
				case EnvelopeType.Volume:
					result = double.Parse(string.Format(IH.A(134635), Q.C(point.Y)));
					break;
				case EnvelopeType.Pan:
				case EnvelopeType.FadeToColor:
					result = point.Y.Equals(0) ? 0 : point.Y * 100;
					break;
				case EnvelopeType.Mute:
				case EnvelopeType.VideoSupersampling:
					result = point.Y;
					break;
				case EnvelopeType.Composite:
				case EnvelopeType.Velocity:
					result = point.Y * 100;
					break;
				case EnvelopeType.MotionBlurAmount:
					result = Timecode.FromSeconds(point.Y).FrameCount;
					break;
				default:
					result = point.Y;
					break;
			}
			return result;
		}
		// Reverses the getter's conversion and passes the result to BF.A with per-type bounds. For
		// example, Pan 50 becomes 0.5 with bounds −1 and 1, and Velocity 250 becomes 2.5 with
		// bounds −1 and 3. Types not listed leave the point unchanged.
		set
		{
			switch (point.EnvelopeType)
			{
				case EnvelopeType.Volume:
					point.Y = BF.A(Q.B(value), 0.0, 2.0);
					break;
				case EnvelopeType.Pan:
					point.Y = BF.A(value / 100, -1.0, 1.0);
					break;
				case EnvelopeType.Mute:
					point.Y = Convert.ToDouble(BF.A(Convert.ToInt32(value), 0, 1));
					break;
				case EnvelopeType.Composite:
					point.Y = BF.A(value / 100, 0.0, 1.0);
					break;
				case EnvelopeType.FadeToColor:
					point.Y = BF.A(value / 100, -1.0, 1.0);
					break;
				case EnvelopeType.Velocity:
					point.Y = BF.A(value / 100, -1.0, 3.0);
					break;
				case EnvelopeType.MotionBlurAmount:
				{
					// Converts a frame count, passed with bounds 0 and 29, to seconds by way of
					// milliseconds. This matches the getter, which reads those seconds back as
					// frames.
					var frames = Timecode.FromFrames((long)BF.A(value, 0.0, 29.0));
					var seconds = frames.ToMilliseconds() / 1000;
					point.Y = seconds;
					break;
				}
				case EnvelopeType.VideoSupersampling:
					point.Y = BF.A(value, 1.0, 8.0);
					break;
			}
		}
	}
	public string DisplayText
	{
		get
		{
			var text = "";
			// Event envelope X values are relative to the event start, so the event start is added
			// to show the project position. Depending on ShowTimecode, the position appears as
			// timecode or as a frame count.
			if (!showFrames)
			{
				var position = point.X;
				if (!wrapper.IsTrackEnvelope)
					position = point.X + wrapper.evnt.Start;
				text = position.ToPositionString() + IH.A(134654);
			}
			else
			{
				var frames = point.X.FrameCount;
				if (!wrapper.IsTrackEnvelope)
					frames = point.X.FrameCount + wrapper.evnt.Start.FrameCount;
				text = string.Format(IH.A(134663), frames);
			}
			switch (point.EnvelopeType)
			{
				case EnvelopeType.Volume:
					text += string.Format(IH.A(134684), Q.C(point.Y));
					break;
				case EnvelopeType.Pan:
					// A negative pan is negated so the percentage shown is positive, with separate
					// texts for zero, negative and positive values.
					if (point.Y.Equals(0))
						text += IH.A(134709);
					else if (point.Y < 0)
						text += string.Format(IH.A(134734), -point.Y * 100);
					else
						text += string.Format(IH.A(134771), point.Y * 100);
					break;
				case EnvelopeType.Mute:
					text += point.Y.Equals(0) ? IH.A(134835) : IH.A(134806);
					break;
				case EnvelopeType.Composite:
					text += string.Format(IH.A(134856), point.Y * 100);
					break;
				case EnvelopeType.Velocity:
					text += string.Format(IH.A(134856), point.Y * 100);
					break;
				case EnvelopeType.FadeToColor:
					if (point.Y.Equals(0))
						text += IH.A(134879);
					else if (point.Y < 0)
						text += string.Format(IH.A(134904), point.Y * 100);
					else
						text += string.Format(IH.A(134955), point.Y * 100);
					break;
				case EnvelopeType.MotionBlurAmount:
					text += Timecode.FromSeconds(point.Y).FrameCount.ToString(IH.A(135000)) + IH.A(135005);
					break;
				case EnvelopeType.VideoSupersampling:
					text += point.Y.ToString(IH.A(135022)) + IH.A(135027);
					break;
				default:
					text += point.Y.ToString();
					break;
			}
			return text;
		}
	}
	/// <summary>
	/// Returns true for the eight envelope types that Value and DisplayText convert, and false for
	/// any other.
	/// </summary>
	public static bool axr(EnvelopeType type)
	{
		var result = true;
		switch (type)
		{
			case EnvelopeType.Volume:
			case EnvelopeType.Pan:
			case EnvelopeType.Composite:
			case EnvelopeType.FadeToColor:
			case EnvelopeType.Mute:
			case EnvelopeType.MotionBlurAmount:
			case EnvelopeType.VideoSupersampling:
			case EnvelopeType.Velocity:
				break;
			default:
				result = false;
				break;
		}
		return result;
	}
}
public sealed class LevelPointList : List<LevelPoint>
{
	public LevelPointList()
	{
	}
}
/// <summary>
/// Pairs a timecode with a level.
/// </summary>
public sealed class LevelPoint
{
	private Timecode x;
	private double y;
	public LevelPoint(Timecode position, double level)
	{
		X = position;
		Y = level;
	}
	public Timecode X
	{
		get
		{
			return x;
		}
		set
		{
			x = value;
		}
	}
	public double Y
	{
		get
		{
			return y;
		}
		set
		{
			y = value;
		}
	}
}
public sealed class EnvelopePlateauList : List<EnvelopePlateau>
{
	public EnvelopePlateauList()
	{
	}
	/// <summary>
	/// Adds each segment's points to that segment's envelope, skipping positions that already hold
	/// a point, so existing levels are left unchanged. A point at frame 0 instead sets the level of
	/// the envelope's first point.
	/// </summary>
	public void A()
	{
		var segmentIndex = 0;
		while (segmentIndex < Count)
		{
			var segment = this[segmentIndex];
			var pointIndex = 0;
			while (pointIndex < segment.PointList.Count)
			{
				var source = segment.PointList[pointIndex];
				if (source.X.FrameCount == 0)
					segment.Envelope.Points[0].Y = source.Y;
				else
				{
					var position = source.X;
					var level = source.Y;
					// The last point of a segment takes the level of the next segment's first
					// point when that segment has Optimise set. For example, a last point at 0.5
					// followed by an optimised segment starting at 0.8 is added at 0.8.
					if (segmentIndex + 1 < Count)
						if (pointIndex == segment.PointList.Count - 1)
						{
							var next = this[segmentIndex + 1];
							if (next.Optimise)
								level = next.PointList[0].Y;
						}
					var existing = segment.Envelope.Points.GetPointAtX(position);
					if (existing == null)
					{
						var created = new EnvelopePoint(position, level);
						segment.Envelope.Points.Add(created);
					}
				}
				pointIndex++;
			}
			segmentIndex++;
		}
	}
}
}
