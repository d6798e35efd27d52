/*
 * Tests the TalraFen formula parser and evaluator, the span rules of CalcItem, saving and loading
 * pickup settings, pickup span texts, the aggregate models and reading CommonFile data.
 */
using System;
using System.IO;
using System.Linq;
using LORMEVEL.Calc;
using LORMEVEL.Models;
using LORMEVEL.Pickup;
using TalraFen.Models;
using Xunit;

namespace Tests
{
	public class TalraFenTests
	{
		/// <summary>
		/// Values are assigned to the arguments by position, in tag order; arguments beyond data
		/// are left unset.
		/// </summary>
		static object Evaluate(string formula, params object[] data)
		{
			var parser = new MethodParser(formula);
			var args = parser.GetMethodArgs();
			for (int i = 0; i < data.Length; i++)
				args[i].Data = data[i];
			return parser.GetResult(args);
		}

		[Fact]
		public void FormulaEvaluatesArithmeticIfPowAndRejectsUnknownFunction()
		{
			// 3+5*2 gives 13, so * binds before +. An if with a non-zero condition picks its
			// second argument, and with zero it picks its third.
			Assert.Equal(13.0, Convert.ToDouble(Evaluate("[1.1.10m]+[1.2.10m]*2", 3, 5)));
			Assert.Equal(9.0, Convert.ToDouble(Evaluate("pow([1.1.10m],2)", 3)));
			Assert.Equal(4.0, Convert.ToDouble(Evaluate("if([1.1.10m],[1.2.10m],7)", 1, 4)));
			Assert.Equal(7.0, Convert.ToDouble(Evaluate("if([1.1.10m],[1.2.10m],7)", 0, 4)));
			// Dividing by zero gives null instead of throwing, comparisons and and/not give bool,
			// and unary minus works after an operator.
			Assert.Null(Evaluate("[1.1.10m]/[1.2.10m]", 1, 0));
			Assert.Equal(true, Evaluate("5<[1.1.10m]+1", 5));
			Assert.Equal(false, Evaluate("[1.1.10m]>1 and [1.2.10m]<2", 3, 5));
			Assert.Equal(true, Evaluate("[1.1.10m]>0 and not [1.2.10m]", 1, 0));
			Assert.Equal(-6.0, Convert.ToDouble(Evaluate("[1.1.10m]*-2", 3)));
			// A constant alone evaluates to decimal, not over null gives null, and an unknown
			// function throws with the call text in its message.
			Assert.Equal(-2m, Evaluate("-2"));
			Assert.Null(Evaluate("not [1.1.10m]", new object[] { null }));
			Assert.Contains("foo(2)", Assert.Throws<Exception>(() => Evaluate("foo(2)")).Message);
		}

		[Fact]
		public void CalcItemTakesTheLongestArgumentSpanAndItsFileName()
		{
			var item = new CalcItem { Code = 1, MethodText = "[1.1.10m]+[2.2.1h]" };
			// MaxSpan is the longest argument span: 10m against 1h gives 1 hour.
			item.UpdateSpan(new[] { item }.ToList());
			Assert.Equal(TimeSpan.FromHours(1), item.MaxSpan);
			// CommonFile reads the yyyyMMdd date and the span back out of a name built from
			// MaxSpanFileString.
			var file = new CommonFile("20240105_" + item.MaxSpanFileString + ".csv");
			Assert.Equal(new DateTime(2024, 1, 5), file.Date);
			Assert.Equal(TimeSpan.FromHours(1), file.Span);
			// "+5s" in the third tag part becomes a 5-second OffsetSpan.
			Assert.Equal(TimeSpan.FromSeconds(5), new MethodParser("[1.1.+5s]").GetMethodArgs()[0].OffsetSpan);
		}

		[Fact]
		public void PickupConfigSaveAndLoadKeepsMethodsAndItems()
		{
			var config = new PickupConfig();
			config.CalcConfig.Methods[0].Name = "Total";
			config.Items.Add(new PickupItem { SystemNo = 1, Code = 2, OutputSpan = "10m", PickupSpan = "_1Hour", IsSum = true });
			var path = Path.Combine(ArchTests.TempDir(), "pickup.csv");
			// SaveCalcPickup writes both the formulas and the pickup items to one file, which
			// LoadCalcPickup reads back.
			config.SaveCalcPickup(path);
			var loaded = new PickupConfig();
			loaded.LoadCalcPickup(path);
			Assert.Equal("Total", loaded.CalcConfig.Methods[0].Name);
			Assert.True(loaded.Items.Single().IsSum);
		}

		[Fact]
		public void PickupTimeSpanTextsParseBack()
		{
			// The text of every model must parse back to the same kind. "10min" is also accepted,
			// while "2Hour", which is not a listed span, throws.
			foreach (var model in PickupTimeSpanModel.GetModels())
				Assert.Equal(model.SpanKind, PickupTimeSpanModel.FromString(model.ToString()).SpanKind);
			Assert.Equal(PickupTimeSpan._10Min, PickupTimeSpanModel.FromString("10min").SpanKind);
			Assert.ThrowsAny<Exception>(() => PickupTimeSpanModel.FromString("2Hour"));
		}

		[Fact]
		public void AggregateModelsSummariseValues()
		{
			var result = new CxDMResultModel();
			// "x" is skipped, so four numbers remain: sum 15, average 15/4 = 3.75, max 7, min 1.
			foreach (var v in new object[] { 4, 1, "x", 7, 3 })
				result.Add(v);
			Assert.Equal(15, result.Sum.Result);
			Assert.Equal(3.75, result.Average.Result);
			Assert.Equal(7, result.Max.Result);
			Assert.Equal(1, result.Min.Result);
			Assert.Equal(7, result.Center.Result);
			// Set(3) survives ClearResult, which resets counts to 0. After Add(5), Diff is 2,
			// which is 5 minus 3, and Pickup stays 3.0.
			result.Set(3);
			result.ClearResult();
			Assert.Equal(0, result.Average.Count);
			result.Add(5);
			Assert.Equal(2, result.Diff.Result);
			Assert.Equal(3.0, result.Pickup);
		}

		[Fact]
		public void CommonFileReadsValuesByTimeAndName()
		{
			// The file name carries the date plus Lang.Minute and "10", which gives a 10-minute
			// Span.
			var path = Path.Combine(ArchTests.TempDir(), "20240105_" + LORMEVEL.Calc.Lang.Minute + "10.csv");
			// After the header line come name, kind and unit rows, then one row per time stamp.
			File.WriteAllText(path, "DateTime,1,2\r\n,Temp,Flow\r\n,Kind,Kind\r\n,degC,m3/h\r\n2024/01/05 00:00,1.5,10\r\n2024/01/05 00:10,2.5,\r\n");
			var file = new CommonFile(path);
			Assert.Equal(TimeSpan.FromMinutes(10), file.Span);
			// Read looks up the value by time and name, and gives null for a time or name that is
			// not in the file.
			Assert.Equal("2.5", file.Read(new DateTime(2024, 1, 5, 0, 10, 0), "Temp"));
			Assert.Null(file.Read(new DateTime(2024, 1, 5, 0, 20, 0), "Temp"));
			Assert.Null(file.Read(new DateTime(2024, 1, 5, 0, 0, 0), "Pressure"));
			// Reading leaves no file with Lang.CommonTempFileSuffix next to the source.
			Assert.False(File.Exists(path.Replace(".csv", LORMEVEL.Calc.Lang.CommonTempFileSuffix + ".csv")));
		}
	}
}
