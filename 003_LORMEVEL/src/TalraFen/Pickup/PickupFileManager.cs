/*
 * Writes the pickup output files for each day from OutputConfig.Start to OutputConfig.End.
 * StartCreateFiles rebuilds the shared CommonFileManager from the current project's systems,
 * clears the saved files and then runs DailyEach or Daily. Both load the day's conversion and
 * calculation data, aggregate it and write the file, and they stop early when the inherited
 * Progress returns false. GetDoubleCheckResult is a separate check for pickup items whose
 * conversion items share a project unique code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Arch;
using LORMEVEL.Conversion;
using LORMEVEL.Pickup;

namespace TalraFen.Pickup
{
    /// <summary>
    /// 集約ファイルマネージャ
    /// </summary>
    public class PickupFileManager : ProgressObserver
    {
        /// <summary>
        /// 集約設定
        /// </summary>
        PickupConfig PickupConfig;

        /// <summary>
        /// 出力設定
        /// </summary>
        PickupOutputConfig OutputConfig;

        /// <summary>
        /// システムログ
        /// </summary>
        readonly SystemLog Log = SystemLog.Instance;

        /// <summary>
        /// 共通ファイル管理クラス
        /// </summary>
        LORMEVEL.Calc.CommonFileManager CommonFileManager = new LORMEVEL.Calc.CommonFileManager();

        /// <summary>
        /// 集約ファイルマネージャ
        /// </summary>
        /// <param name="config">集約設定ファイル</param>
        /// <param name="output_config">集約出力設定</param>
        public PickupFileManager(PickupConfig config, PickupOutputConfig output_config)
        {
            // Stores the references as given; runs work on deep copies of PickupConfig, while
            // OutputConfig is used directly.
            this.PickupConfig = config;
            this.OutputConfig = output_config;
        }

        /// <summary>
        /// 集約ファイル作成
        /// </summary>
        public ProgressObserver StartCreateFilesAsync()
        {
            // Hands CreateFiles to the inherited StartAsync and returns its result.
            return this.StartAsync(CreateFiles);
        }

        /// <summary>
        /// 集約ファイル作成
        /// </summary>
        public void StartCreateFiles()
        {
            var project = LORMEVEL.ProjectConfig.Current;

            // Rebuilt from scratch on each run, so the file list matches the project's systems at
            // the time of the call.
            this.CommonFileManager.Files.Clear();

            foreach (var system in project.Systems)
            {
                this.CommonFileManager.AddCommonDir(system);
            }

            this.OutputConfig.ClearSavedFiles();

            //集約間隔が１ヶ月の場合 true
            bool isMonthlyMax = this.PickupConfig.GetPickupTimeSpanMaxValue() == 31 * 1440 * 60;

            //移送単位毎にファイルを保存。
            switch (this.OutputConfig.FileSpan)
            {
                // 31 * 1440 * 60 is 2,678,400, the seconds in 31 days; only a daily file span
                // whose longest pickup span equals that uses Daily, and other daily runs use
                // DailyEach.
                case PickupOutputFileSpan.Daily:
                    //日単位
                    if (isMonthlyMax)
                        Daily();
                    else
                        DailyEach();
                    break;
                case PickupOutputFileSpan.Monthly:
                case PickupOutputFileSpan.Yearly:
                case PickupOutputFileSpan.Custum:
                    Daily();    //集約時間が24時間以内に設定されている場合もあるためDaily()処理を使用する
                    break;
                default:
                    break;
            }

            // Also reached after a loop returned early or when no case matched, so the completion
            // message and DeleteTemporaryFiles run in those cases too.
            this.Progress(Messages.PickupFileManager_Complete);

            //一時ファイルを削除
            this.PickupConfig.DeleteTemporaryFiles();
        }

        /// <summary>
        /// 日単位でファイル作成
        /// </summary>
        private void DailyEach()
        {
            var project = LORMEVEL.ProjectConfig.Current;

            int progress = 1;
            int maxValue = Helper.DaysInRange(this.OutputConfig.Start, this.OutputConfig.End) + 1; //select * の時間文問題回避のため1を加算

            this.Maximum = maxValue;

            var day = this.OutputConfig.Start;

            var works = new List<Arch.Work>();

            // Each day gets its own deep copy of PickupConfig, so aggregation results do not carry
            // from one day to the next, unlike Daily.
            for (; day <= this.OutputConfig.End; day = day.AddDays(1))
            {
                //二重実行可能なディープコピー作成
                var config = this.PickupConfig.DeepCopy();

                var d = day;

                if (!Progress(Messages.PickupFileManager_Step1, d))
                {
                    return;
                }

                //表示日付分のデータのみ読み込む
                config.LoadConversionData(d, this.CommonFileManager);

                //一時的に読み込んだ共通ファイルはクリア
                this.CommonFileManager.Clear(d);
                
                // Calculation data is loaded after the day's common files were cleared; only
                // LoadConversionData receives CommonFileManager.
                config.LoadCalcData(this.PickupConfig.CalcConfig, d);
                
                if (!Progress(Messages.PickupFileManager_Step2, d))
                {
                    return;
                }

                //データを計算して月単位合計値又は平均値算出
                config.AggregateItems();

                // Cancellation is checked after aggregating and before writing, so a cancelled day
                // leaves no file.
                if (this.IsCanceled)
                    return;

                if (!Progress(Messages.PickupFileManager_Step3, d))
                {
                    return;
                }

                //ファイル作成
                config.CreatePickupFile(this.OutputConfig, d);

                // The progress update is locked on the manager instance; Daily does the same
                // update without a lock.
                lock (this)
                {
                    this.Progress(++progress);
                }
            }

            // Not reached when the loop returns early.
            System.GC.Collect();    //ガベージコレクション実行
        }

        /// <summary>
        /// 日単位期間でファイル作成
        /// </summary>
        private void Daily()
        {
            var project = LORMEVEL.ProjectConfig.Current;

            int progress = 1;
            // Unlike DailyEach, Maximum gets no extra one here.
            int maxValue = Helper.DaysInRange(this.OutputConfig.Start, this.OutputConfig.End);

            this.Maximum = maxValue;

            var day = this.OutputConfig.Start;

            //二重実行可能なディープコピー作成
            var config = this.PickupConfig.DeepCopy();

            //集約間隔が24時間を超えるか
            bool isIntervalGraterThanDay = this.PickupConfig.GetPickupTimeSpanMaxValue() > (60 * 24 * 60);

            // One deep copy serves the whole range, so aggregation state from one day is still
            // present the next. isMonthlyLast tells AggregateItems and CreatePickupFile when a
            // period longer than a day closes.
            for (; day <= this.OutputConfig.End; day = day.AddDays(1))
            {

                var d = day;

                if (!Progress(Messages.PickupFileManager_Step1, d))
                {
                    return;
                }

                //表示日付分のデータのみ読み込む
                config.LoadConversionData(d, this.CommonFileManager);

                //一時的に読み込んだ共通ファイルはクリア
                this.CommonFileManager.Clear(d);

                //計算項目の読込
                config.LoadCalcData(this.PickupConfig.CalcConfig, d);

                //データを計算して月単位合計値又は平均値算出

                if (IsCanceled)
                    return;

                    //月最終日フラグ
                bool isMonthlyLast = true;

                // Only spans longer than 86,400 seconds can clear the flag. With a one-month span
                // over a range from the 30th of a 31-day month to the 3rd of the next month, the
                // five days get false, true, false, false, true; the last is true because it is
                // the end date. With shorter spans every day counts as closing.
                if (isIntervalGraterThanDay)
                {
                    //階日以上の長い周期の集約設定の場合
                    //月最終日
                    if (Helper.IsLastDayInMonth(d))
                    {
                        isMonthlyLast = true;
                    }
                    else
                    {
                        //月最終日では無い
                        isMonthlyLast = false;
                    }

                    //終了日であれば
                    if (d == this.OutputConfig.End)
                    {
                        // The DateTime equality includes the time of day, so it matches only when
                        // End is a whole number of days after Start.
                        isMonthlyLast = true;
                    }
                }

                if (!Progress(Messages.PickupFileManager_Step2, d))
                {
                    return;
                }

                config.AggregateItems(isMonthlyLast);

                if (!Progress(Messages.PickupFileManager_Step3, d))
                {
                    return;
                }

                //ファイル作成
                config.CreatePickupFile(this.OutputConfig, d, isMonthlyLast);

                Progress(++progress);
            }

            System.GC.Collect();    //ガベージコレクション実行


        }

        /// <summary>
        /// 二重存在チェック結果を取得
        /// </summary>
        /// <returns>二重存在チェック結果</returns>
        public DoubleCheckResult GetDoubleCheckResult()
        {
            var result = new DoubleCheckResult();

            var dic = new Dictionary<string, ConversionItem>();

            var project = LORMEVEL.ProjectConfig.Current;

            // Items of the calculation-only system number 999 are skipped; only the remaining
            // items are looked up as conversion items.
            foreach (var item in this.PickupConfig.Items.Where(d => d.SystemNo != LORMEVEL.Const.CalcSystemNo))
            {
                // Looked up with Code minus one, so pickup code 1 asks for conversion item 0.
                var c_item = project.GetConversionItem(item.SystemNo, (item.Code - 1));

                //プロジェクト固有コード取得
                var code = c_item.ProjectCode;

                //既にキーが存在すればNG
                if (dic.ContainsKey(code))
                {
                    // The first repeated project code ends the check; the result records that code
                    // and the current conversion and pickup items, not the item stored in the
                    // dictionary earlier.
                    var existConverdionItem = dic[code];

                    result.ProjectUniqueCode = code;
                    result.DoubleConversionItem = c_item;
                    result.DoublePickupItem = item;
                    result.IsOk = false;

                    return result;
                }

                // Keys are project codes; a null code makes ContainsKey throw
                // ArgumentNullException before this line is reached.
                dic.Add(code, c_item);
            }

            // With no repeat, the default result with IsOk true is returned.
            return result;
        }

        /// <summary>
        /// 非同期処理のデリゲート
        /// </summary>
        private void CreateFiles()
        {
            // Delegate passed to StartAsync; it runs the same synchronous StartCreateFiles.
            this.StartCreateFiles();
        }
    }
}
