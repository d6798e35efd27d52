using System;
using System.IO;
using System.Linq;
using FormatConverter;

namespace FormatConverterExample
{
	/// <summary>
	/// 生データフォルダの CSV (1 日 1 ファイル、1 時間毎) を、日毎の正規化 CSV に変換します。
	/// 使い方: FormatConverterExample.exe 入力フォルダ 出力フォルダ
	/// 生データの形: 1 行目 B 列に日付 (yyyy/MM/dd)、2 行目に名前、3 行目に単位、4 行目から A 列に時刻とデータ。
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			var converter = new CSVFormatConverter
			{
				RawFiles = Directory.GetFiles(Path.GetFullPath(args[0]), "*.csv").OrderBy(f => f).ToList(),
				OutputDir = Path.GetFullPath(args[1]),
				DatePos = CellPosition.Parse("B1"),
				FormatDate = "yyyy/MM/dd",
				TimePos = CellPosition.Parse("A4"),
				DataRange = CellRange.Parse("B4-B27"),
				DataSpan = TimeSpan.FromHours(1),
			};
			converter.NameRanges.Add(CellRange.Parse("B2-C2"));
			converter.UnitRanges.Add(CellRange.Parse("B3-C3"));
			converter.ProgressChanged += (s, e) => Console.WriteLine("{0} {1}/{2} {3}", e.EventType, e.Value, e.Maximum, e.Message);
			Directory.CreateDirectory(converter.OutputDir);
			converter.Start();
			return converter.Result == Arch.ProgressResult.Completed ? 0 : 1;
		}
	}
}
