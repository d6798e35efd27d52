using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORMEVEL.Calc;
using LORMEVEL.Models;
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
			var point = new CommonDataModel { SystemNo = 1, Code = 2, Span = "10m" };
			var config = new CalcConfig();
			config.Points.Add(point);
			// The formula uses the point's own tag name, so Verify can resolve it to the point and
			// its 10m span.
			config.Methods[0].MethodText = point.TagName + "*2";
			config.Verify();
			var arg = config.Methods[0].Method.GetMethodArgs().Single();
			Assert.Equal(point.TagName, arg.TagNameSource);
			Assert.Equal(TimeSpan.FromMinutes(10), arg.Span);

			// System 1 code 3 is not in Points, so Verify must reject it.
			config.Methods[0].MethodText = "[1.3.10m]*2";
			Assert.ThrowsAny<Exception>(() => config.Verify());
		}

		[Fact]
		public void ComparisonsDriveTheIfFunction()
		{
			// A comparison feeds if(): 5 > 3 picks 1, and 1 > 3 picks 2.
			var parser = new MethodParser("if([1.1.10m]>[1.2.10m],1,2)");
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
			var arg = new MethodArg { TagName = "[1.1.10m.DailyAverage]" };
			// DailyAverage is (2 + 4) / 2 = 3, formatted with five decimals. DailyMAX keeps the
			// raw value text.
			arg.ApplyResult(result);
			Assert.Equal("3.00000", arg.Data);
			arg = new MethodArg { TagName = "[1.1.10m.DailyMAX]" };
			arg.ApplyResult(result);
			Assert.Equal("4", arg.Data);
		}

		static DataGridView Grid(Form form, string name)
		{
			return (DataGridView)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		[Fact]
		public void FilterTypesNameTheColumnsTheyIndex()
		{
			LORMEVEL.ProjectConfig.CreateProject();
			using (var form = new FormEnzan())
			{
				// Each filter enum value must equal the index of the column bound to the property
				// of the same name. Reordering either side breaks the filter.
				foreach (FormEnzan.CommonPropertyFilterType type in Enum.GetValues(typeof(FormEnzan.CommonPropertyFilterType)))
					Assert.Equal(type.ToString(), Grid(form, "dgv_common").Columns[(int)type].DataPropertyName);
				foreach (FormEnzan.CalcPropertyFilterType type in Enum.GetValues(typeof(FormEnzan.CalcPropertyFilterType)))
					Assert.Equal(type.ToString(), Grid(form, "dgv_calculator").Columns[(int)type].DataPropertyName);
				var pickup = Grid(form, "dgv_pickup");
				// The form is shown before binding so the grid builds its rows and formatted
				// cells.
				form.Show();
				pickup.DataSource = new System.ComponentModel.BindingList<PickupDataModel> { new PickupDataModel { IsPickup = true, PickupSpan = PickupTimeSpanModel.GetModels()[0] } };
				Assert.Equal("", pickup.Rows[0].Cells[(int)FormEnzan.PiciupPropertyFilterType.IsPickupText].FormattedValue);
			}
		}
	}
}
