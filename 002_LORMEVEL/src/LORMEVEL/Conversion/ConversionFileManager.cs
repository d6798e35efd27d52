namespace LORMEVEL.Conversion
{
  using System;
  using Arch;

  public class ConversionFileManager : ProgressObserver
  {
    public Action<SpanDetectionToken> TokenIssue { get; set; }

    public ProgressObserver StartCreateFilesAsync()
    {
      return StartAsync(new Action(StartCreateFiles));
    }

    public void StartCreateFiles()
    {
    }
  }
}
