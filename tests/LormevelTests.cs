/*
 * Tests for LORMEVEL project loading, conversion items and how they are saved, the text filter
 * that LambdaQuery runs, and the cell selection form. They work on temp folders and on shared
 * singletons such as ProjectConfig.Current and Global.Instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORMEVEL;
using LORMEVEL.Conversion;
using LORMEVEL.Enums;
using LORMEVEL.Lambda;
using Xunit;

namespace Tests
{
	public class LormevelTests
	{
		[Fact]
		public void ProjectLoadReadsSystemsAndSpan()
		{
			var dir = Path.Combine(ArchTests.TempDir(), "P1");
			Directory.CreateDirectory(dir);
			// The project file is named after its folder plus Const.ProjectExt. The lines are the
			// name, a blank line, the count, a header and one system row.
			var path = Path.Combine(dir, "P1" + Const.ProjectExt);
			File.WriteAllLines(path, new[] { "name,P1", "", "count,1", "header",
				"1,SysA,1,0,1,2.3,2,2.3,3,1,yyyy/MM/dd HH:mm,2,1,3,2.3,0,0,0,False,,,False,1,,,2,a.csv,b.csv" }, Const.FileEncode);
			// Load also sets ProjectConfig.Current, and RootDir becomes the parent of the project
			// folder.
			var project = ProjectConfig.Load(path);
			Assert.Same(project, ProjectConfig.Current);
			Assert.Equal("P1", project.Name);
			var system = project.Systems.Single();
			Assert.Equal("SysA", system.Name);
			Assert.Equal(ConversionMode.標準変換, system.ConversionMode);
			Assert.Equal("2,3", system.ConvertHeaderNameColumn);
			Assert.Equal(5 * 60, system.ConvertTimeStampSpanSeconds);
			// The last two fields of the system row come back as ConvertFiles.
			Assert.Equal(new[] { "a.csv", "b.csv" }, system.ConvertFiles);
			Assert.Equal(Path.GetDirectoryName(dir), ProjectConfig.RootDir);
		}

		[Fact]
		public void ConversionItemsGetFirstAndCount()
		{
			var system = new SystemConfig { Name = "S" };
			// Get creates an item on the first call for a name and returns that same object
			// afterwards.
			var a = system.Conversion.Items.Get("A");
			var b = system.Conversion.Items.Get("B");
			Assert.Same(a, system.Conversion.Items.Get("A"));
			Assert.True(a.IsNewCreated);
			// Index follows creation order, so B, the second item, is 1.
			Assert.Equal(1, b.Index);
			// First only looks up an item and does not create one, so an unknown name gives null.
			Assert.Null(system.Conversion.Items.First("C"));
			b.IsNameFound = true;
			Assert.Equal(1, system.Conversion.Items.CalcCount(f => !f.IsNameFound));
			// ClearItemFound resets IsNameFound on every item, so both items count again.
			system.Conversion.ClearItemFound();
			Assert.Equal(2, system.Conversion.Items.CalcCount(f => !f.IsNameFound));
		}

		[Fact]
		public void ConversionPropertySaveAndLoadKeepsItems()
		{
			// The property file is named after the system plus Const.SystemConversionPropertyName.
			var path = Path.Combine(ArchTests.TempDir(), "S." + Const.SystemConversionPropertyName);
			var system = new SystemConfig { Name = "S", No = 2 };
			var item = system.Conversion.Items.Get("Flow");
			item.Code = 1;
			item.Unit = "m3/h";
			item.Kind = DataKind.メーター値.ToString();
			item.Max = "9999";
			item.ProjectCode = "X1";
			system.SaveConversionProperty(path);

			var loaded = new SystemConfig { Name = "S", No = 2 };
			loaded.LoadConversionProperty(path);
			var back = loaded.Conversion.Items.Single();
			// SystemNo comes back as 2, the system's No, even though the item never set it; Code
			// is saved but not checked.
			Assert.Equal(("Flow", "m3/h", "メーター値", "9999", "X1", 2), (back.Name, back.Unit, back.Kind, back.Max, back.ProjectCode, back.SystemNo));
			Assert.False(back.IsNewCreated);
			// HasProjectCode is true because the loaded item carries a ProjectCode.
			Assert.True(loaded.HasProjectCode);
		}

		/// <summary>
		/// Returns matching names in source order. Empty text returns every name; any other text is
		/// parsed into a tree, flattened to postorder tokens and applied to the Name property.
		/// </summary>
		static List<string> Filter(string text, params string[] names)
		{
			var query = new LambdaQuery<ConversionItem> { Source = names.Select(n => new ConversionItem { Name = n }).ToList() };
			if (string.IsNullOrEmpty(text))
				return query.AsQueryable().Select(f => f.Name).ToList();
			var tokens = FilterParser.Parse(text).GetTraversePostorderTokens();
			return query.Where(new LambdaParameter<ConversionItem>().SetProperty("Name"), tokens).Select(f => f.Name).ToList();
		}

		[Fact]
		public void PropertyFilterAndOrQuotesAndEmpty()
		{
			var names = new[] { "Pump A", "Pump B", "Motor A", "Valve" };
			// Plain words match parts of a name, case is ignored in OR, and results keep source
			// order rather than term order.
			Assert.Equal(new[] { "Pump A" }, Filter("Pump A", names));
			Assert.Equal(new[] { "Pump A", "Pump B", "Valve" }, Filter("Pump or Valve", names));
			// "Pump and A" is grouped before "or Valve", and parentheses override that grouping.
			Assert.Equal(new[] { "Pump A", "Valve" }, Filter("Pump and A or Valve", names));
			Assert.Equal(new[] { "Motor A", "Valve" }, Filter("Valve OR Motor", names));
			Assert.Equal(new[] { "Pump A", "Motor A" }, Filter("(Pump or Motor) and (A or Valve)", names));
			Assert.Equal(new[] { "Pump B" }, Filter("'Pump B'", names));
			// A quoted phrase matches as a whole, so "A Pump" does not match 'Pump A'.
			Assert.Equal(new[] { "Pump A" }, Filter("'Pump A' or Valve", "A Pump", "Pump A"));
			Assert.Equal(new[] { "Motor A" }, Filter("Motor", names));
			Assert.Equal(names, Filter("", names));
		}

		[Fact]
		public void SelectExcelCellReturnsPickedRowsAndColumns()
		{
			var path = Path.Combine(ArchTests.TempDir(), "cells.csv");
			File.WriteAllText(path, "a,b,c\r\nd,e,f\r\ng,h,i\r\n");
			// The row and column limits are set on the Global singleton before the form is built.
			Global.Instance.SelectExcelCell_MaxRow = 30;
			Global.Instance.SelectExcelCell_MaxCol = 30;
			using (var form = new FormSelectExcelCell(path, "t", 0, "1,3", "2"))
			{
				// Invoking the private OK handler by reflection must leave the row text "1,3" and
				// the column text "2" as they were passed in.
				typeof(FormSelectExcelCell).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
				Assert.Equal("1,3", form.RowsText);
				Assert.Equal("2", form.ColumnsText);
			}
		}
	}
}
