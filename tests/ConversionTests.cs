/*
 * Runs one raw CSV through the conversion pipeline end to end: PreConversionFileManager reads item
 * names and units, ConversionFileManager.ReadFiles builds the row cache and reports a timestamp
 * gap through TokenIssue, and WriteCommonFiles writes a day file that CommonFile reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LORMEVEL;
using LORMEVEL.Conversion;
using LORMEVEL.Enums;
using Xunit;

namespace Tests
{
	public class ConversionTests
	{
		[Fact]
		public void ConversionReadsRowsRaisesTheGapAndWritesTheDayFile()
		{
			var dir = ArchTests.TempDir();
			var raw = Path.Combine(dir, "raw.csv");
			// Names on file row 1, units on row 2, data from row 3 at 00:00, 00:10 and 00:30; with
			// a 600-second span the 00:30 row follows a 20-minute gap.
			File.WriteAllText(raw, "Time,Temp,Flow\r\n,degC,m3/h\r\n2024/01/01 00:00,1.5,10\r\n2024/01/01 00:10,2.5,11\r\n2024/01/01 00:30,3.5,12\r\n", Const.FileEncode);
			var system = new SystemConfig
			{
				No = 1, Name = "S1", ConversionMode = ConversionMode.標準変換, ConvertDirection = ConversionDirection.Row,
				ConvertHeaderNameRow = "1", ConvertHeaderNameColumn = "2", ConvertHeaderUnitRow = "2", ConvertHeaderUnitColumn = "2",
				ConvertTimeStampRow = "3", ConvertTimeStampColumn = "1", ConvertTimeStampFormat = "yyyy/MM/dd HH:mm",
				ConvertDataRow = "3", ConvertDataColumn = "2", ConvertTimeStampSpanSeconds = 600,
			};
			// Ensures the shared Global instance has at least one ToolModel; the count check keeps
			// repeated runs in one process from adding more.
			if (Global.Instance.ToolModels.Count == 0)
				Global.Instance.ToolModels.Add(new ToolModel());
			var token = new ConversionCancelToken();
			system.PreConversionFiles = new PreConversionFileManager().GetPreConversionFiles(system, new List<string> { raw }, token);
			Assert.Equal(new[] { "Temp", "Flow" }, system.Conversion.Items.Select(f => f.Name));
			Assert.Equal("m3/h", system.Conversion.Items[1].Unit);

			var tokens = new List<SpanDetectionToken>();
			var manager = new ConversionFileManager { TokenIssue = tokens.Add };
			var cache = manager.ReadFiles(system, token);
			Assert.Equal(3, cache.Rows.Count);
			Assert.Equal(new[] { "2.5", "11" }, cache.Rows.First(new DateTime(2024, 1, 1, 0, 10, 0)).Points);
			var gap = tokens.Single();
			// The gap row is the fifth line of the file yet reported as RowIndex 4, so the index
			// counts from zero; 00:00 to 00:10 equals the span and raises nothing.
			Assert.Equal(("S1", "2024/01/01 00:30", 4), (gap.SystemName, gap.TimeStampText, gap.RowIndex));

			var output = Path.Combine(dir, Const.CommonDataDirName);
			manager.WriteCommonFiles(system, cache, output);
			var path = Directory.GetFiles(output).Single();
			var lines = File.ReadAllLines(path, Const.FileEncode);
			// A day at a 10-minute span gives 24 × 6 = 144 time rows after the four header lines.
			Assert.Equal(4 + 144, lines.Length);
			Assert.Equal(new[] { "日時,1,2", ",Temp,Flow", ",瞬時値,瞬時値", ",degC,m3/h" }, lines.Take(4));
			// lines[4] and lines[5] hold 00:00 and 00:10, so lines[6] is 00:20: the missing slot
			// is written with empty cells rather than skipped.
			Assert.Equal("2024/01/01 00:20:00,,", lines[6]);
			var common = new LORMEVEL.Calc.CommonFile(path);
			Assert.Equal("3.5", common.Read(new DateTime(2024, 1, 1, 0, 30, 0), "Temp"));
			Assert.Equal("", common.Read(new DateTime(2024, 1, 1, 0, 20, 0), "Flow"));
		}
	}
}
