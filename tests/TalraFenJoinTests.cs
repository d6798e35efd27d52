/*
 * Tests that join TalraFen models to LORMEVEL calculation: common points dropped into a
 * CalcConfig, if with comparisons, daily aggregate tags, and the FormEnzan grids. Small reflection
 * helpers reach private fields and handlers of the forms.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORMEVEL.Calc;
using LORMEVEL.Conversion;
using LORMEVEL.Models;
using LORMEVEL.ViewModels;
using TalraFen;
using TalraFen.Models;
using Xunit;

namespace Tests
{
	public class TalraFenJoinTests
	{
		[Fact]
		public void DroppedCommonPointResolvesInTheCalculation()
		{
			// The tag name built from SystemNo 1, Code 2 and Span "10m" is the text the formula
			// refers to.
			var point = new CommonDataModel { SystemNo = 1, Code = 2, Span = "10m" };
			var config = new CalcConfig();
			config.Points.Add(point);
			config.Methods[0].MethodText = point.TagName + "*2";
			// Verify resolves each formula argument against Points, giving it the point's tag as
			// TagNameSource and a 10-minute Span.
			config.Verify();
			var arg = config.Methods[0].Method.GetMethodArgs().Single();
			Assert.Equal(point.TagName, arg.TagNameSource);
			Assert.Equal(TimeSpan.FromMinutes(10), arg.Span);

			// Code 3 matches no point in Points, so Verify must throw.
			config.Methods[0].MethodText = "[1.3.10m]*2";
			Assert.ThrowsAny<Exception>(() => config.Verify());
		}

		[Fact]
		public void ComparisonsDriveTheIfFunction()
		{
			var parser = new MethodParser("if([1.1.10m]>[1.2.10m],1,2)");
			// Arguments come back in the order their tags appear. With 5 > 3 the if picks 1m;
			// after setting the first to 1, 1 > 3 is false and it picks 2m.
			var args = parser.GetMethodArgs();
			args[0].Data = 5;
			args[1].Data = 3;
			Assert.Equal(1m, parser.GetResult(args));
			args[0].Data = 1;
			Assert.Equal(2m, parser.GetResult(args));
		}

		[Fact]
		public void DailyResultTypesTakeTheirAggregate()
		{
			var result = new CxDMResultModel();
			result.Add(2);
			result.Add(4);
			// The tag suffix picks the aggregate. For values 2 and 4, DailyAverage gives the
			// string "3.00000" and DailyMAX gives "4".
			var arg = new MethodArg { TagName = "[1.1.10m.DailyAverage]" };
			arg.ApplyResult(result);
			Assert.Equal("3.00000", arg.Data);
			arg = new MethodArg { TagName = "[1.1.10m.DailyMAX]" };
			arg.ApplyResult(result);
			Assert.Equal("4", arg.Data);
		}

		static object Field(Form form, string name)
		{
			// Reads a private instance field by name. A wrong name fails with
			// NullReferenceException, because GetField returns null.
			return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		static DataGridView Grid(Form form, string name)
		{
			return (DataGridView)Field(form, name);
		}

		static void Call(Form form, string name, params object[] args)
		{
			// Invokes a private instance method by name, passing args as its parameters.
			form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
		}

		[Fact]
		public void FilterTypesNameTheColumnsTheyIndex()
		{
			// CreateProject sets ProjectConfig.Current, which the form reads, so it must run
			// before the form is built.
			LORMEVEL.ProjectConfig.CreateProject();
			LORMEVEL.ProjectConfig.Current.Attributes.Add(new ConversionAttribute { Name = LORMEVEL.Const.ProjectUniqueCodeAttr });
			LORMEVEL.ProjectConfig.Current.Attributes.Add(new ConversionAttribute { Name = "Floor" });
			using (var form = new FormEnzan())
			{
				var point = new CommonDataModel { Name = "P" };
				point.Attributes.Upsert(LORMEVEL.Const.ProjectUniqueCodeAttr, "U1");
				point.Attributes.Upsert("Floor", "F2");
				var common = (PropertyViewModel<CommonDataModel>)Field(form, "m_common_vm");
				common.Query.Source = new[] { point }.ToList();
				common.Filter.IsSelected = true;
				// With the filter turned on and Index 6 chosen, typing "F2" into the query box
				// narrows the list to the one point.
				common.Filter.Index = 6;
				((TextBox)Field(form, "m_common_query")).Text = "F2";
				Assert.Single((System.Collections.Generic.List<CommonDataModel>)Field(form, "m_common_list"));

				// Each filter enum value must equal the index of the grid column whose
				// DataPropertyName is its name, so the enums and the grid columns have to change
				// together.
				foreach (FormEnzan.CommonPropertyFilterType type in Enum.GetValues(typeof(FormEnzan.CommonPropertyFilterType)))
					Assert.Equal(type.ToString(), Grid(form, "dgv_common").Columns[(int)type].DataPropertyName);
				foreach (FormEnzan.CalcPropertyFilterType type in Enum.GetValues(typeof(FormEnzan.CalcPropertyFilterType)))
					Assert.Equal(type.ToString(), Grid(form, "dgv_calculator").Columns[(int)type].DataPropertyName);
				var pickup = Grid(form, "dgv_pickup");
				form.Show();
				pickup.DataSource = new System.ComponentModel.BindingList<PickupDataModel> { new PickupDataModel { IsPickup = true, PickupSpan = PickupTimeSpanModel.GetModels()[0] } };
				// With IsPickup set, the IsPickupText cell is pinned to show an empty formatted
				// value.
				Assert.Equal("", pickup.Rows[0].Cells[(int)FormEnzan.PiciupPropertyFilterType.IsPickupText].FormattedValue);
			}
		}

		[Fact]
		public void FormulaCaretIsKeptOnTheRowShownInAFilteredGrid()
		{
			LORMEVEL.ProjectConfig.CreateProject();
			using (var form = new FormEnzan())
			{
				var config = ((LORMEVEL.Pickup.PickupConfig)Field(form, "m_pickup_config")).CalcConfig;
				config.Points.Add(new CommonDataModel { SystemNo = 1, Code = 2, Span = "1h" });
				// Only Methods[1] gets a formula, and the view shows Methods.Skip(1), so grid row
				// 0 is Methods[1].
				config.Methods[1].MethodText = "[1.2.1h]*2";
				Call(form, "InitializeCalculateGrid");
				form.Show();
				Call(form, "RefreshCalculateView", config.Methods.Skip(1).AsQueryable());
				var grid = Grid(form, "dgv_calculator");
				grid.CurrentCell = grid[1, 0];
				grid.BeginEdit(false);
				((TextBox)grid.EditingControl).SelectionStart = 3;
				Call(form, "dgv_calculator_CellLeave", grid, new DataGridViewCellEventArgs(1, 0));
				Assert.Equal(3, config.Methods[1].SelectionStart);
			}
		}
	}
}
