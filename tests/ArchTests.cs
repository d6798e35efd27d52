/*
 * xUnit tests for the Arch helpers and the FormatConverter CSV converter. Each test works on fresh
 * folders from TempDir and checks real files on disk. Parallel test runs are turned off for the
 * whole assembly, so tests that set shared state, such as SystemLog.Instance.Dir or the current
 * SynchronizationContext, run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Arch;
using Arch.IO;
using FormatConverter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class ArchTests
	{
		/// <summary>
		/// Each call returns a new, empty folder under the system temp path, named by a GUID in "N"
		/// form (32 hex digits, no hyphens); the other test classes reuse it, and nothing here
		/// deletes it.
		/// </summary>
		internal static string TempDir()
		{
			var dir = Path.Combine(Path.GetTempPath(), "lormevel-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		[Fact]
		public void FormatConverterWritesOneFilePerDayWithGapRows()
		{
			var raw = TempDir();
			var output = TempDir();
			// The day 1 file has no 06:00 row, so the converter must insert one; the day 2 file
			// has all four rows.
			File.WriteAllText(Path.Combine(raw, "d1.csv"), "Date,2024/01/01\r\nTime,A,B\r\n,u1,u2\r\n00:00,1,2\r\n12:00,5,6\r\n18:00,7,8\r\n");
			File.WriteAllText(Path.Combine(raw, "d2.csv"), "Date,2024/01/02\r\nTime,A,B\r\n,u1,u2\r\n00:00,1,2\r\n06:00,3,4\r\n12:00,5,6\r\n18:00,7,8\r\n");
			// DataRange B4-B7 spans four rows and DataSpan is 6 hours, so each day has four slots:
			// 00:00, 06:00, 12:00 and 18:00.
			var converter = new CSVFormatConverter
			{
				RawFiles = Directory.GetFiles(raw).OrderBy(f => f).ToList(),
				OutputDir = output,
				DatePos = CellPosition.Parse("B1"),
				FormatDate = "yyyy/MM/dd",
				TimePos = CellPosition.Parse("A4"),
				DataRange = CellRange.Parse("B4-B7"),
				DataSpan = TimeSpan.FromHours(6),
			};
			converter.NameRanges.Add(CellRange.Parse("B2-C2"));
			converter.UnitRanges.Add(CellRange.Parse("B3-C3"));
			converter.Start();

			Assert.Equal(ProgressResult.Completed, converter.Result);
			var day1 = File.ReadAllLines(Path.Combine(output, "d1.csv"));
			// The output keeps the input file name and starts with a name row and a unit row, each
			// with an empty first cell. The time cell becomes date plus time, and the missing
			// 06:00 slot is written as empty cells (",,").
			Assert.Equal(new[] { ",A,B", ",u1,u2", "2024/01/01 00:00,1,2", "2024/01/01 06:00,,", "2024/01/01 12:00,5,6", "2024/01/01 18:00,7,8" }, day1);
			// Index 3 is the second data row after the two header rows, so it is the 06:00 row in
			// the complete day 2 file.
			Assert.Equal("2024/01/02 06:00,3,4", File.ReadAllLines(Path.Combine(output, "d2.csv"))[3]);
		}

		[Fact]
		public void FormatConverterRefusesOutputInInputFolder()
		{
			var raw = TempDir();
			var input = Path.Combine(raw, "d1.csv");
			var text = "Date,2024/01/01\r\nTime,A,B\r\n,u1,u2\r\n00:00,1,2\r\n12:00,5,6\r\n18:00,7,8\r\n";
			File.WriteAllText(input, text);
			// The output folder is tried both as-is and with a trailing separator, so both
			// spellings of the input folder are refused.
			foreach (var output in new[] { raw, raw + Path.DirectorySeparatorChar })
			{
				var converter = new CSVFormatConverter { RawFiles = { input }, OutputDir = output, DatePos = CellPosition.Parse("B1"), FormatDate = "yyyy/MM/dd", TimePos = CellPosition.Parse("A4"), DataRange = CellRange.Parse("B4-B7"), DataSpan = TimeSpan.FromHours(6), NameRanges = { CellRange.Parse("B2-C2") }, UnitRanges = { CellRange.Parse("B3-C3") } };
				// The call must throw exactly System.Exception, set Result to Error and leave the
				// input file unchanged.
				Assert.Throws<Exception>(() => converter.Start());
				Assert.Equal(ProgressResult.Error, converter.Result);
				Assert.Equal(text, File.ReadAllText(input));
			}
		}

		[Fact]
		public void CsvFileRoundTripKeepsQuotedCells()
		{
			var path = Path.Combine(TempDir(), "q.csv");
			// The file is written in Shift_JIS and has a quoted comma, doubled quotes and a CRLF
			// inside a quoted cell. Rows and columns are zero-based, so row 0 is the header.
			File.WriteAllText(path, "name,note\r\n\"a,b\",\"say \"\"hi\"\"\"\r\n\"two\r\nlines\",x\r\n", Encoding.GetEncoding("Shift_JIS"));
			var csv = new CSVFile(path);
			Assert.Equal("a,b", csv[1][0]);
			Assert.Equal("say \"hi\"", csv[1][1]);
			Assert.Equal("two\r\nlines", csv[2][0]);
			csv.Save(path);
			var again = new CSVFile(path);
			// After Save and reload there are still three rows, so the embedded line break did not
			// split a row.
			Assert.Equal(3, again.RowCount);
			Assert.Equal("say \"hi\"", again[1][1]);
			Assert.Equal("two\r\nlines", again[2][0]);
			var table = new System.Data.DataTable();
			table.Columns.Add("a");
			table.Rows.Add("say \"hi\"");
			CSVFile.WriteTable(path, table);
			table.Clear();
			CSVFile.ReadTable(path, ref table);
			Assert.Equal("say \"hi\"", table.Rows[0][0]);
		}

		[Fact]
		public void IniFileModifySaveKeepsOrderAndComments()
		{
			var path = Path.Combine(TempDir(), "a.ini");
			// Lines starting with ";" and "#" are comments, and section B comes before A.
			File.WriteAllText(path, "; head\r\n[B]\r\nx=1\r\n# note\r\ny=2\r\n[A]\r\nz=3\r\n", BufferedIniFile.DefaultEncoding);
			var ini = new BufferedIniFile(path);
			Assert.Equal(2, ini.GetInt32("B", "y"));
			ini["B", "x"] = "10";
			ini.Set("A", "w", 4);
			ini.Save(path);
			// Blank lines are dropped before comparing, so only order and content are pinned.
			// Values are written as "key = value", and the new key w is appended at the end of its
			// own section A.
			var lines = File.ReadAllLines(path, BufferedIniFile.DefaultEncoding).Where(l => l.Trim() != "").ToArray();
			Assert.Equal(new[] { "; head", "[B]", "x = 10", "# note", "y = 2", "[A]", "z = 3", "w = 4" }, lines);
		}

		[Fact]
		public void CellAddressesParse()
		{
			// Columns and rows are zero-based: AA is column 26 (A=0, Z=25), and row 10 becomes Y
			// 9.
			var a1 = CellPosition.Parse("AA10");
			Assert.Equal(26, a1.X);
			Assert.Equal(9, a1.Y);
			// "x, y" form is zero-based too: 2,5 is C6. A range is inclusive, so B2-B25 has 24
			// cells.
			var xy = CellPosition.Parse("2, 5");
			Assert.Equal("C6", xy.A1);
			var range = CellRange.Parse("B2-B25");
			Assert.Equal(CellRangeDirection.Vertical, range.Direction);
			Assert.Equal(24, range.Length);
			Assert.Equal(CellRangeDirection.Horizon, CellRange.Parse("B2-D2").Direction);
			Assert.ThrowsAny<Exception>(() => CellPosition.Parse("B1x"));
		}

		[Fact]
		public void ProgressObserverRunsToCompleteAndToCatch()
		{
			// This installs the base SynchronizationContext on the test thread; its Post queues
			// work to the thread pool.
			SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
			var done = new ManualResetEventSlim();
			string result = null;
			// On success the Complete callback runs, not Catch, and Next runs afterwards, which
			// releases the wait.
			new ProgressObserver().StartAsync(() => Thread.Sleep(20)).Complete(o => result = o.ElapsedString).Catch(o => result = "catch").Next(o => done.Set());
			// The wait is capped at 5 seconds, so a callback that never runs fails the test
			// instead of hanging it.
			Assert.True(done.Wait(5000));
			Assert.Matches(@"^\d+ミリ秒$", result);

			done.Reset();
			// When the action throws, Catch runs and the exception's message is available as
			// o.Message.
			new ProgressObserver().StartAsync(() => throw new InvalidOperationException("bad")).Complete(o => result = "complete").Catch(o => result = o.Message).Next(o => done.Set());
			Assert.True(done.Wait(5000));
			Assert.Contains("bad", result);
		}

		[Fact]
		public void SystemLogWritesAndDeletesOldFiles()
		{
			// SystemLog is a singleton, so Dir is pointed at a temp folder. Info returns the
			// formatted text and writes it with an "[INFO] " prefix.
			var log = SystemLog.Instance;
			log.Dir = TempDir();
			Assert.Equal("a 1", log.Info("a {0}", 1));
			var file = Directory.GetFiles(log.Dir).Single();
			Assert.Contains("[INFO] a 1", File.ReadAllText(file));
			// The file is backdated by 40 days, which is older than the 30-day limit, so Delete
			// removes it.
			File.SetLastWriteTime(file, DateTime.Now.AddDays(-40));
			log.Delete(TimeSpan.FromDays(30));
			Assert.Empty(Directory.GetFiles(log.Dir));
		}
	}
}
