/*
 * Checks whether times of day fall on a grid of Span steps anchored at the first time seen. Next
 * returns true only when the time equals the expected next step.
 */
namespace LORMEVEL.Conversion
{
  using System;

  public class SpanDetector
  {
    private TimeSpan _Base = TimeSpan.Zero;

    private TimeSpan _Span;

    public TimeSpan Span
    {
      get { return _Span; }
      set { _Span = value; }
    }

    /// <summary>
    /// With a Span of 15 minutes: 10:00 anchors the grid and returns true. 10:15 returns true.
    /// 11:00 is found further on, returns false and sets the next expected step to 11:15. A step
    /// past midnight clears the anchor.
    /// </summary>
    public bool Next(TimeSpan time_of_day)
    {
      if (_Base == TimeSpan.Zero)
      {
        _Base = time_of_day.Add(this.Span);
        return true;
      }

      if (_Base == time_of_day)
      {
        _Base = _Base.Add(this.Span);
        if (_Base.Days > 0)
        {
          _Base = TimeSpan.Zero;
        }
        return true;
      }

      for (var span = _Base.Add(this.Span); span.Days < 1; span = span.Add(this.Span))
      {
        if (span == time_of_day)
        {
          _Base = span.Add(this.Span);
          if (_Base.Days > 0)
          {
            _Base = TimeSpan.Zero;
          }

          return false;
        }
      }

      _Base = _Base.Add(this.Span);
      if (_Base.Days > 0)
      {
        _Base = TimeSpan.Zero;
      }

      return false;
    }
  }
}
