/*
 * Checks the FileCollectionTool parsers: filter definitions, the ToolConfig.txt job file for both
 * file types, and the tag header readers for two CSV layouts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileCollectionTool;
using FileCollectionTool.Models;
using Xunit;

namespace Tests
{
	public class FileCollectionToolTests
	{
		[Fact]
		public void FilterParseReadsSpanPatternCountsAndFileDate()
		{
			// "10_分間隔" gives 10 minutes, the pattern loses its trailing asterisk to form Prefix,
			// and spaces around the counts are ignored.
			var model = FileFilterModel.Parse("10_分間隔", "Event_____*, 24, 60");
			Assert.Equal(TimeSpan.FromMinutes(10), model.Span);
			Assert.Equal((24, 60, "Event_____"), (model.MaxFileCount, model.MaxDataCount, model.Prefix));
			// Lowercase "event" still matches, so the wildcard ignores case.
			Assert.True(model.Wildcard.IsMatch("event_____2024010203.csv"));
			Assert.False(model.Wildcard.IsMatch("Snap______2024010203.csv"));
			// Digits 2024010203 give 02:00 on 2 January, one hour earlier than their last two
			// digits.
			Assert.Equal(new DateTime(2024, 1, 2, 2, 0, 0), model.GetFileInfo("Event_____2024010203.csv").Date);
			// Two fields throw exactly Exception, while a non-numeric count throws
			// FormatException.
			Assert.Throws<Exception>(() => FileFilterModel.Parse("1_秒間隔", "Event_____*,24"));
			Assert.Throws<FormatException>(() => FileFilterModel.Parse("1_秒間隔", "Event_____*,a,60"));
		}

		static string Job(params string[] lines)
		{
			var path = Path.Combine(ArchTests.TempDir(), "ToolConfig.txt");
			File.WriteAllLines(path, lines);
			return path;
		}

		[Fact]
		public void JobFileLoadsBothTypesAndTheDateRange()
		{
			// BritevexFileStore is a shared instance, so this filter and its Start and End persist
			// for other tests in the process.
			var store = BritevexFileStore.Instance;
			store.AddFilder("1_時間間隔", "Trend_____*,24,1");
			var welvevik = new ToolConfig();
			// Line one "0" selects welvevik, line two is the output folder, the rest are raw
			// files; Other.csv fails the filter yet counts among the four.
			welvevik.Load(Job("0", "/out", "/raw/Trend_____2024010101.csv", "/raw/Trend_____2024010102.csv", "/raw/Trend_____2024010201.csv", "/raw/Other.csv"));
			Assert.Equal(FctFileType.welvevik, welvevik.FileType);
			Assert.Equal("/out", welvevik.OutputDir);
			Assert.Equal(4, welvevik.RawFiles.Count);
			Assert.Equal(new DateTime(2024, 1, 1), store.Start);
			Assert.Equal(new DateTime(2024, 1, 2), store.End);

			var teldera = new ToolConfig();
			// Files listed newest first still give TrueStart 1 January and TrueEnd 3 January, so
			// the range does not depend on list order.
			teldera.Load(Job("1", "/out", "/raw/TD240103.csv", "/raw/TD240101.csv"));
			Assert.Equal(FctFileType.teldera, teldera.FileType);
			Assert.True(teldera.TrueStart <= teldera.TrueEnd);
			Assert.Equal(new DateTime(2024, 1, 1), teldera.TrueStart.Date);
			Assert.Equal(new DateTime(2024, 1, 3), teldera.TrueEnd.Date);
		}

		[Fact]
		public void HeaderReadersFindTagsUnitsAndAddresses()
		{
			var dir = ArchTests.TempDir();
			var britevex = Path.Combine(dir, "b.csv");
			File.WriteAllText(britevex, "x,y,Temp,z,degC,1,2,3\r\nx,y,Temp,z,K,4,5,6\r\nx,y,Flow,z,m3/h,7,8,9\r\n");
			var header = new CxDMBritevexHeader { LogicalAddressColumn = 1 };
			var loaded = new List<string>();
			// The callback runs once per list entry, yet only three tags result; the repeated name
			// Temp gets the suffix _#2.
			header.Load(new List<string> { britevex, britevex }, f => { loaded.Add(f); return true; });
			Assert.Equal(2, loaded.Count);
			Assert.Equal(new[] { "Temp", "Temp_#2", "Flow" }, header.Tags.Select(t => t.Name));
			// Name is the third field, unit the fifth, and LogicalAddressColumn 1 picks "y".
			Assert.Equal(("K", "y"), (header.Tags[1].Unit, header.Tags[1].LogicalAddress));

			var norvavia = Path.Combine(dir, "n.csv");
			// Tag rows carry the name in field four and the unit in field nine; the title line and
			// the row of 24 numbers produce no tags.
			File.WriteAllText(norvavia, "title\r\nR,L,B,Temp,,,,,degC\r\n" + string.Join(",", Enumerable.Range(1, 24)) + "\r\nR,L,C,Flow,,,,,m3/h\r\n");
			var nheader = new CxDMNorvaviaHeader();
			nheader.Load(new List<string> { norvavia }, f => true);
			Assert.Equal(new[] { "Temp", "Flow" }, nheader.Tags.Select(t => t.Name));
			// The address joins the first three fields as R!L:C.
			Assert.Equal(("m3/h", "R!L:C"), (nheader.Tags[1].Unit, nheader.Tags[1].LogicalAddress));
		}
	}
}
