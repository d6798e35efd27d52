/*
 * Records one detection: its date, system, file path and start cell. It is linked to later
 * detections through Next and Previous. Add appends a token at the end of the chain, counts it on
 * the token Add was called on, and passes OnPropertyChanged to a Chatter created on first use.
 * Dispose releases that Chatter.
 */
namespace LORMEVEL.Conversion
{
  using System;
  using System.ComponentModel;
  using System.Threading.Tasks;
  using Arch;
  using Properties;

  public class SpanDetectionToken : INotifyPropertyChanged, IDisposable
  {
    private DateTime _Date = DateTime.Now;
    private string _SystemName;
    private string _Description = Resources.SPAN_DEFAULT_DESCRIPTION_TEXT;
    private string _FullName;
    private int _RowIndex;
    private int _ColumnIndex;
    private int _DetectionCount = 1;
    private SpanDetectionToken _Next;
    private SpanDetectionToken _Previous;
    private string _TimeStampText;

    private Chatter chatter;

    #region プロパティ

    public DateTime Date
    {
      get { return _Date; }
      set { _Date = value; }
    }

    public String DateText
    {
      get { return Date.ToString(Resources.DateTimeFormat); }
    }

    public string SystemName
    {
      get { return _SystemName; }
      set { _SystemName = value; }
    }

    public string FullName
    {
      get { return _FullName; }
      set { _FullName = value; }
    }

    public string FileName
    {
      get { return Helper.GetFileName(FullName); }
    }

    public string Dir
    {
      get { return Helper.GetDirectoryName(FullName); }
    }

    /// <summary>
    /// Combines SystemName with the file name only, so files of the same name in different
    /// directories share a key.
    /// </summary>
    public string Key
    {
      get { return string.Format(Resources.SPAN_KEY_ID, SystemName, FileName); }
    }

    public int RowIndex
    {
      get { return _RowIndex; }
      set { _RowIndex = value; }
    }

    public int ColumnIndex
    {
      get { return _ColumnIndex; }
      set { _ColumnIndex = value; }
    }

    public string StartCell
    {
      // Row and column are shown one-based: RowIndex 0 is row 1, and ColumnIndex 0 is passed on as
      // 1, which becomes letter A.
      get { return string.Format(Resources.SpanDetection_CSV_START_CELL, RowIndex + 1, this.ConvertToLetter(ColumnIndex + 1)); }
    }

    public string Description
    {
      get { return _Description; }
      set { _Description = value; }
    }

    public int DetectionCount
    {
      get { return _DetectionCount; }
      set { _DetectionCount = value; }
    }

    public SpanDetectionToken Next
    {
      get { return _Next; }
      set { _Next = value; }
    }

    public SpanDetectionToken Previous
    {
      get { return _Previous; }
      set { _Previous = value; }
    }

    public string TimeStampText
    {
      get { return _TimeStampText; }
      set { _TimeStampText = value; }
    }
    #endregion

    /// <summary>
    /// Turns a one-based column number into spreadsheet letters by repeated division by 26; a
    /// remainder of 0 borrows one from the quotient to give Z. For 28: quotient 1 and remainder 2
    /// give B, and recursing on 1 gives A, so AB. For 52: quotient 2 and remainder 0 become
    /// quotient 1 and Z, so AZ.
    /// </summary>
    private string ConvertToLetter(int column_index)
    {
      string letter = Resources.D;

      int quotient = column_index / 26;
      double remainder = column_index % 26;

      if (remainder == 0)
      {
        quotient -= 1;
        remainder = 26;
      }

      letter += ((char)(remainder + 0x40)).ToString();

      if (quotient > 0)
        letter = this.ConvertToLetter(quotient) + ((char)(remainder + 0x40)).ToString();
      return letter;
    }

    /// <summary>
    /// The count rises on the token Add is called on, not on the appended one. If Add is always
    /// called on the head, the head's DetectionCount equals the chain length.
    /// </summary>
    internal void Add(SpanDetectionToken token)
    {
      var latest_token = this;
      while (latest_token.Next != null)
      {
        latest_token = latest_token.Next;
      }

      latest_token.Next = token;
      token.Previous = latest_token;
      this.DetectionCount++;

      if (chatter == null)
        chatter = new Chatter();

      chatter.Run(OnPropertyChanged);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    #region IDisposable Support
    private bool disposedValue = false;

    ~SpanDetectionToken()
    {
      Dispose(false);
    }

    /// <summary>
    /// Managed cleanup runs only on an explicit Dispose call; the finalizer path leaves the Chatter
    /// alone.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!this.disposedValue)
      {
        if (disposing)
        {
          if (this.chatter != null)
            this.chatter.Dispose();
        }
      }
      this.disposedValue = true;
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
    private void OnPropertyChanged()
    {
      // Handlers run asynchronously on a pool task, so they must not assume
      // they run on the caller's thread.
      var handler = this.PropertyChanged;
      // With the local copy, the null check and the queued call use the same handler list even if
      // subscribers change in between.
      if (handler != null)
        Task.Run(() => handler(this, new PropertyChangedEventArgs(Resources.TS)));
    }
  }
}
