/*
 * Turns each day in a date range into a per-minute CSV of calculated values, with one column per
 * configured calculation item. StartCalculation walks the days and chains a reader for each day to
 * the next day's reader. ProcessCalculation builds a fresh header file and fresh per-day state for
 * each day, then calls CalcAtRow once per minute. CalcAtRow reads point values, accumulates them,
 * and writes each item's result when its span cycle fires. The state lists margslist and
 * resultGroups are rebuilt for each day and indexed by item column and argument index, so they
 * carry values between rows but not between days.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Arch;
using Arch.IO;
using TalraFen.Models;
using LORMEVEL.Models;

namespace LORMEVEL.Calc
{
    public class PointCalculator : ProgressObserver
    {
        private CalcConfig config;
        /// <summary>
        /// Holds the item currently being evaluated, so the catch in ProcessCalculation can name it
        /// in the error message.
        /// </summary>
        CalcItem current;
        private string outdir;
        public string OutputDir
        {
            get { return outdir; }
            set { outdir = value; }
        }

        /// <summary>
        /// True when there are no items at all or none of them is enabled; StartCalculation then
        /// stops after clearing the output directory.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return config.Methods.Count == 0 ? true : config.Methods.Count(r => r.IsEnabled) == 0;
            }
        }

        /// <summary>
        /// <para>계산 항목별 변수 목록의 2차 리스트</para>
        /// <para>1차 리스트는 계산 항목, 2차 리스트는 변수</para>
        /// </summary>
        private List<List<MethodArg>> margslist = new List<List<MethodArg>>();
        /// <summary>
        /// <para>계산 항목별 변수의 포인트 계산 결과 목록</para>
        /// <para>1차 리스트는 계산 항목, 2차 리스트는 변수에 대한 목록</para>
        /// </summary>
        private List<List<CxDMResultModel>> resultGroups = new List<List<CxDMResultModel>>();

        /// <summary>
        /// The config supplies both the ordered items, whose order fixes the column order, and the
        /// point definitions used to resolve tag names.
        /// </summary>
        public PointCalculator(CalcConfig config)
        {
            this.config = config;
        }

        public ProgressObserver StartCalculationAsync(CommonFileManager common_file_manager, DateTime start, DateTime end)
        {
            return StartAsync(() => StartCalculation(common_file_manager, start, end));
        }

        public void StartCalculation(CommonFileManager common_file_manager, DateTime startDate, DateTime endDate)
        {
            // The output directory is deleted before the empty check, so even a run with nothing
            // enabled leaves no stale files behind.
            Helper.DeleteDirectory(outdir, true);
            if (this.IsEmpty) return;

            DateTime processDate = startDate;
            DateTime processEndDate = endDate;
            int processCount = 0;
            TimeSpan span = processEndDate - processDate;
            // The end date is inclusive: a start and end two days apart gives span.Days of 2 and a
            // maximum of 3 progress steps.
            this.Maximum = span.Days + 1;

            CommonFileReader next_reader = null;
            CommonFileReader prev_reader = null;
            for (; processDate <= processEndDate; processDate = processDate.AddDays(1))
            {
                // When Progress returns false the loop stops, which is how a caller cancels the
                // run part-way through.
                if (!Progress(++processCount, string.Format(Strings.MessageDateFormat, processDate)))
                {
                    break;
                }

                // Each day's reader is linked to the next day's reader, presumably so reads
                // shifted by an offset can cross midnight. From the second day on, the current
                // reader is the one fetched as "next" on the previous pass, so each reader is
                // fetched once.
                next_reader = common_file_manager.GetReader(processDate.AddDays(1));
                if (prev_reader == null)
                {
                    prev_reader = common_file_manager.GetReader(processDate);
                }
                else
                {
                    prev_reader = prev_reader.Next;
                }
                prev_reader.Next = next_reader;

                ProcessCalculation(processDate, prev_reader);
                // The manager is told to clear the processed day once that day is finished.
                common_file_manager.Clear(processDate);
            }
        }

        private void ProcessCalculation(DateTime dateTime, CommonFileReader prev_reader)
        {
            DateTime current_date_time = dateTime.Date;
            DateTime process_end_datetime = current_date_time.AddDays(1);

            // Days without source data produce no file and leave the state lists untouched.
            if (!prev_reader.Exists)
            {
                return;
            }

            CSVFile file = CreateCalcFile();
            bool changed = false;
            try
            {
                // Builds one argument list and one parallel list of empty accumulators per item,
                // including disabled items, so the indexes match the columns CalcAtRow walks.
                margslist.Clear();
                resultGroups.Clear();
                foreach (CalcItem item in config.Methods)
                {
                    List<MethodArg> margs = item.Method.GetMethodArgs();
                    margslist.Add(margs);

                    List<CxDMResultModel> results = new List<CxDMResultModel>();
                    for (int i = 0; i < margs.Count; i++)
                    {
                        results.Add(new CxDMResultModel());
                    }
                    resultGroups.Add(results);
                }

                // Gives one row per minute from 00:00 through 23:59, 1440 rows in all.
                for (; current_date_time < process_end_datetime; current_date_time = current_date_time.AddMinutes(1))
                {
                    changed |= CalcAtRow(file, current_date_time, prev_reader);
                }
                // An extra row at the next midnight lets cycles that end at midnight apply their
                // pending results without reading new data. That row is then removed, so only the
                // day's own minutes are saved.
                changed |= CalcAtRow(file, current_date_time);
                file.Rows.RemoveLast(1);

                if (changed)
                {
                    Helper.CreateDirectoryNotExists(outdir);
                    // 마지막에 순서대로 정렬하고..
                    CalcItem maximumItem = config.Methods.Where(r => r.IsEnabled).OrderBy(r => r.MaxSpan.Ticks).FirstOrDefault();
                    file.Save(string.Format("{0}\\{1:yyyyMMdd}_{2}.csv", outdir, dateTime, maximumItem.MaxSpanFileString));
                }
            }
            catch (Exception ex)
            {
                if (current != null)
                {
                    // Throw receives the minute being processed and, when known, the item that
                    // failed.
                    Throw(string.Format(Strings.ErrorCalculation, current_date_time, current), ex);
                }
                else
                {
                    Throw(string.Format(Strings.ErrorCalculationUnknown, current_date_time), ex);
                }
            }
        }

        /// <summary>
        /// Adds the row for one minute. Column 0 holds the timestamp and columns 1..n follow the
        /// item order. The method returns true if any item produced a result in this row.
        /// </summary>
        private bool CalcAtRow(CSVFile file, DateTime current_datetime, CommonFileReader prev_reader)
        {
            CSVRow row = file.Rows.Add();
            bool changed = false;

            int columnIndex = 0;
            row[columnIndex] = current_datetime.ToString("yyyy-MM-dd HH:mm:ss");
            foreach (CalcItem item in config.Methods)
            {
                current = item;
                columnIndex++;
                MethodParser method = item.Method;
                // The item's results are applied, accumulators are reset and a result is produced
                // only on minutes where the item's span cycle fires. On other minutes values are
                // only accumulated.
                bool valid_calc = item.IsSpanCycle(current_datetime);
                if (!method.IsEmpty)
                {
                    List<MethodArg> margs = method.GetMethodArgs();
                    // Items with a daily-type argument write their result back onto an earlier row
                    // instead of the current one.
                    bool desired_row = IsDesiredRow(margs);
                    foreach (MethodArg arg in margs)
                    {
                        // last_arg is the per-day copy of this argument, found by item column and
                        // argument index, and it keeps the result of the previous cycle.
                        MethodArg last_arg = margslist[columnIndex - 1][arg.Index];

                        // 마지막 결과값 적용
                        if (valid_calc)
                        {
                            // At a cycle boundary the previous cycle's result moves into the
                            // argument used for evaluation and is then cleared. The pickup is kept
                            // only for daily-type items.
                            arg.ApplyResult(last_arg.LastResult);
                            last_arg.LastResult?.ClearResult();
                            // 원하는 날짜의 마지막 행이 아니면, 픽업시간을 초기화.
                            if (!desired_row)
                            {
                                last_arg.LastResult?.ClearPickup();
                            }
                        }

                        object arg_value = null;
                        if (arg.IsCalcArg)
                        {
                            // A calculated argument reads another item's column in this same row.
                            // Columns are filled left to right, so a referenced column to the
                            // right of this one has no value yet and is rejected.
                            if (columnIndex < arg.UniqueId)
                            {
                                throw new Exception(string.Format("Invalid Arg : {0}, {1}, {2}", item.Code, arg.TagName, item.MethodText));
                            }
                            arg_value = row[arg.UniqueId];
                        }
                        else
                        {
                            CommonDataModel cddata = config.Points.FirstOrDefault(r => r.TagName == arg.TagNameSource);
                            if (cddata == null)
                            {
                                throw new Exception(string.Format("Invalid Point : {0}, {1}, {2}", item.Code, arg.TagName, item.MethodText));
                            }
                            // Point values are read at the current minute shifted back by the
                            // argument's offset.
                            arg_value = prev_reader.Read(current_datetime.Subtract(arg.OffsetSpan), cddata);
                        }

                        CxDMResultModel point_value = resultGroups[columnIndex - 1][arg.Index];
                        point_value.Add(arg_value);
                        // 해당 시간인 경우인 경우 포인트 계산.
                        if(valid_calc)
                        {
                            // The finished accumulator is handed to last_arg for the next cycle,
                            // then restarted from the current value, which is why the current
                            // value is added before and also set after.
                            last_arg.AddResult(point_value); // 바로 결과를 할당하지 않고 새로운 포인트 계산 결과를 넘겨줌.
                            point_value.Set(arg_value);
                            arg.ApplyPickup(point_value);
                        }
                    }

                    if (valid_calc)
                    {
                        object result = method.GetResult(margs);
                        if (result != null)
                        {
                            if (desired_row)
                            {
                                // Counting back one row per minute, a daily item with a one-day
                                // MaxSpan that fires on the trailing midnight row writes its
                                // result onto that day's 00:00 row. If that row does not exist,
                                // the result is dropped.
                                CSVRow lastRow = row.Relative(-(int)item.MaxSpan.TotalMinutes);
                                if (lastRow != null)
                                {
                                    lastRow[columnIndex] = result.ToString();
                                }
                            }
                            else
                            {
                                row[columnIndex] = result.ToString();
                            }
                            changed = true;
                        }
                    }
                }
            }

            return changed;
        }

        /// <summary>
        /// Variant used only for the trailing midnight row. It reads no point data and only applies
        /// pending results and pickups, then writes the results each firing item produces.
        /// </summary>
        private bool CalcAtRow(CSVFile file, DateTime current_datetime)
        {
            CSVRow row = file.Rows.Add();
            bool changed = false;

            int columnIndex = 0;
            row[columnIndex] = current_datetime.ToString("yyyy-MM-dd HH:mm:ss");
            foreach (CalcItem item in config.Methods)
            {
                current = item;
                columnIndex++;
                MethodParser method = item.Method;
                bool valid_calc = item.IsSpanCycle(current_datetime);
                if (!method.IsEmpty)
                {
                    List<MethodArg> margs = method.GetMethodArgs();
                    bool desired_row = IsDesiredRow(margs);
                    foreach (MethodArg arg in margs)
                    {
                        MethodArg last_arg = margslist[columnIndex - 1][arg.Index];

                        // 마지막 결과값 적용
                        if (valid_calc)
                        {
                            arg.ApplyResult(last_arg.LastResult);
                            last_arg.LastResult?.ClearResult();
                            // 원하는 날짜의 마지막 행이 아니면, 픽업시간을 초기화.
                            if (!desired_row)
                            {
                                last_arg.LastResult?.ClearPickup();
                            }
                        }

                        CxDMResultModel point_value = resultGroups[columnIndex - 1][arg.Index];
                        // 해당 시간인 경우인 경우 포인트 계산.
                        if (valid_calc)
                        {
                            arg.ApplyPickup(point_value);
                        }
                    }

                    if (valid_calc)
                    {
                        object result = method.GetResult(margs);
                        if (result != null)
                        {
                            if (desired_row)
                            {
                                CSVRow lastRow = row.Relative(-(int)item.MaxSpan.TotalMinutes);
                                if (lastRow != null)
                                {
                                    lastRow[columnIndex] = result.ToString();
                                }
                            }
                            else
                            {
                                row[columnIndex] = result.ToString();
                            }
                            changed = true;
                        }
                    }
                }
            }

            return changed;
        }

        /// <summary>
        /// Returns true if any argument uses a daily aggregate type, such as average, sum, min,
        /// max, diffs or count.
        /// </summary>
        private bool IsDesiredRow(List<MethodArg> margs)
        {
            bool changed = false;
            foreach (MethodArg arg in margs)
            {
                CalcResultType resultType = arg.CalcResultType;
                switch (resultType)
                {
                    case CalcResultType.DailyAverage:
                    case CalcResultType.DailyDiffs:
                    case CalcResultType.DailyEA:
                    case CalcResultType.DailyMAX:
                    case CalcResultType.DailySum:
                    case CalcResultType.DailyMIN:
                        changed = true;
                        break;
                }
            }
            return changed;
        }

        /// <summary>
        /// Writes four leading rows with HeaderRowCount left at 0: item codes under a date-time
        /// label, then names, kinds and units, with column 0 empty in the last three. Disabled
        /// items still get a column.
        /// </summary>
        private CSVFile CreateCalcFile()
        {
            CSVFile file = new CSVFile();
            file.HeaderRowCount = 0;

            CSVRow row1 = file.Rows.Add();
            row1.Add(Strings.DateTime);
            foreach (CalcItem item in config.Methods)
            {
                row1.Add(item.Code.ToString());
            }
            CSVRow row2 = file.Rows.Add();
            CSVRow row3 = file.Rows.Add();
            CSVRow row4 = file.Rows.Add();

            int columnIndex = 1;
            foreach (CalcItem item in config.Methods)
            {
                row2[columnIndex] = item.Name;
                row3[columnIndex] = item.Kind;
                row4[columnIndex] = item.Unit;
                columnIndex++;
            }

            return file;
        }
        
    }
}
