/*
 * Holds the calculation and aggregation screen's strings as parameterless static methods, each
 * returning a literal except strPointID, so repeated calls give the same text. The values fall
 * into four kinds: control Name values (btn, col, dgv, lbl, mi, tss prefixes), Japanese captions
 * and column headers, composite format strings whose {0} and {1} placeholders are filled by
 * string.Format, and property names used for data binding. Several methods return identical
 * literals, yet each is a separate member, so editing one leaves its twins unchanged.
 */
namespace TalraFen.Const
{
    /// <summary>
    /// 演算・集計画面の文字列 (コントロール名、見出し、メッセージ、バインドするプロパティ名)
    /// </summary>
    public static class Text_df
    {
        public static string str255() { return ""; }
        public static string strAddText() { return "追加"; }
        public static string strAscText() { return "昇順"; }
        /// <summary>
        /// strAttributes and strAttributesProperty differ: the second names the array property, and
        /// a binding by property name matches only if this string equals the member name exactly,
        /// case included.
        /// </summary>
        public static string strAttributes() { return "Attributes"; }
        public static string strAttributesProperty() { return "AttributesArray"; }
        public static string strAverageIs() { return "平均"; }
        /// <summary>
        /// Name members are identifiers paired with Text members nearby; the Name value is never
        /// the caption, so renaming a control means changing only its Name member.
        /// </summary>
        public static string strBtnCalculatorAddName() { return "btnCalculatorAdd"; }
        public static string strBtnCalculatorClearName() { return "btnCalculatorClear"; }
        public static string strBtnCalculatorInsertName() { return "btnCalculatorInsert"; }
        public static string strBtnCancelName() { return "btnCancel"; }
        /// <summary>
        /// The cancel button's caption is 閉じる (close), so the button reads as a close button while
        /// its Name stays btnCancel.
        /// </summary>
        public static string strBtnCancelText() { return "閉じる"; }
        public static string strBtnCommonAddAllName() { return "btnCommonAddAll"; }
        public static string strBtnCommonAddAllText() { return "全て追加"; }
        public static string strBtnCommonAddName() { return "btnCommonAdd"; }
        public static string strBtnCommonInsertName() { return "btnCommonInsert"; }
        public static string strBtnExportName() { return "btnExport"; }
        public static string strBtnExportText() { return "エクスポート"; }
        public static string strBtnImportName() { return "btnImport"; }
        public static string strBtnImportText() { return "インポート"; }
        public static string strBtnPickupDownName() { return "btnPickupDown"; }
        public static string strBtnPickupDownText() { return "下へ"; }
        public static string strBtnPickupRemoveName() { return "btnPickupRemove"; }
        public static string strBtnPickupRemoveText() { return "削除"; }
        public static string strBtnPickupSpanAllName() { return "btnPickupSpanAll"; }
        public static string strBtnPickupSpanAllText() { return "周期を一括設定"; }
        public static string strBtnPickupUpName() { return "btnPickupUp"; }
        public static string strBtnPickupUpText() { return "上へ"; }
        public static string strBtnSavePropertyName() { return "btnSaveProperty"; }
        public static string strBtnSavePropertyText() { return "プロパティ保存"; }
        public static string strCalcCreate() { return "演算定義"; }
        /// <summary>
        /// string.Format with "Calc1" yields "Calc1.csv"; the extension matches the *.csv pattern
        /// of the filter below.
        /// </summary>
        public static string strCalcDefinitionFileName() { return "{0}.csv"; }
        /// <summary>
        /// Follows the FileDialog filter form "description|pattern"; another file type needs a
        /// further "|description|pattern" pair, because the filter is split on the bar.
        /// </summary>
        public static string strCalcDefinitionFilter() { return "CSVファイル (*.csv)|*.csv"; }
        public static string strCalcMethod() { return "演算"; }
        public static string strCalcTitle() { return "演算No"; }
        /// <summary>
        /// strCalc_Method, strCalculatePoinCode and strKind all return 種別 (kind); they are separate
        /// members, so they can drift apart if only one is edited.
        /// </summary>
        public static string strCalc_Method() { return "種別"; }
        /// <summary>
        /// Two placeholders: formatting with "3" and "B" gives a message that B of calculation 3
        /// has no expression set; strCalculatedDataMessageWithSetting, one letter longer in name,
        /// is the variant for an incorrect expression.
        /// </summary>
        public static string strCalculateDataMessageWithSetting() { return "演算 {0} の {1} は演算式が設定されていません。"; }
        public static string strCalculatePoinCode() { return "種別"; }
        /// <summary>
        /// MethodText and Kind here are property names, not headers; strCalculatePoinSiyouCode
        /// returns the same "Kind" as strKindProperty.
        /// </summary>
        public static string strCalculatePoinName() { return "MethodText"; }
        public static string strCalculatePoinSiyouCode() { return "Kind"; }
        public static string strCalculateQueryName() { return "calculateQuery"; }
        public static string strCalculatedDataMessageWithSetting() { return "演算 {0} の {1} は演算式が正しくありません。"; }
        public static string strCmsTextBoxName() { return "cmsTextBox"; }
        public static string strCode() { return "コード"; }
        public static string strCodeText() { return "CodeText"; }
        /// <summary>
        /// Columns 8 to 11 all get the header 属性 (attribute), so four grid columns show the same
        /// text; columns 1 to 5 and 7 have only Name members.
        /// </summary>
        public static string strColCommon10Header() { return "属性"; }
        public static string strColCommon10Name() { return "colCommon10"; }
        public static string strColCommon11Header() { return "属性"; }
        public static string strColCommon11Name() { return "colCommon11"; }
        public static string strColCommon1Name() { return "colCommon1"; }
        public static string strColCommon2Name() { return "colCommon2"; }
        public static string strColCommon3Name() { return "colCommon3"; }
        public static string strColCommon4Name() { return "colCommon4"; }
        public static string strColCommon5Name() { return "colCommon5"; }
        /// <summary>
        /// The common grid's column 6 header is 周期 (period), while the pickup grid's column 6 uses
        /// データ周期 (data period).
        /// </summary>
        public static string strColCommon6Header() { return "周期"; }
        public static string strColCommon6Name() { return "colCommon6"; }
        public static string strColCommon7Name() { return "colCommon7"; }
        public static string strColCommon8Header() { return "属性"; }
        public static string strColCommon8Name() { return "colCommon8"; }
        public static string strColCommon9Header() { return "属性"; }
        public static string strColCommon9Name() { return "colCommon9"; }
        public static string strColPickup10Name() { return "colPickup10"; }
        public static string strColPickup11Name() { return "colPickup11"; }
        public static string strColPickup12Name() { return "colPickup12"; }
        public static string strColPickup13Name() { return "colPickup13"; }
        public static string strColPickup1Name() { return "colPickup1"; }
        public static string strColPickup2Name() { return "colPickup2"; }
        public static string strColPickup3Name() { return "colPickup3"; }
        public static string strColPickup4Name() { return "colPickup4"; }
        public static string strColPickup5Name() { return "colPickup5"; }
        public static string strColPickup6Header() { return "データ周期"; }
        public static string strColPickup6Name() { return "colPickup6"; }
        public static string strColPickup7Name() { return "colPickup7"; }
        public static string strColPickup8Name() { return "colPickup8"; }
        public static string strColPickup9Name() { return "colPickup9"; }
        /// <summary>
        /// A single comma used as a separator; splitting "A,B" on it yields two parts, so a value
        /// that itself contains a comma would split too.
        /// </summary>
        public static string strCollectionSpliter() { return ","; }
        /// <summary>
        /// Holds a cell type name rather than a control name.
        /// </summary>
        public static string strComboBoxCellTypeName() { return "CustomComboBoxCell"; }
        public static string strCommonAscName() { return "commonAsc"; }
        /// <summary>
        /// Placeholder order differs from the calculation messages: {1} of {0} has no name in the
        /// common data, e.g. "S1" and "Temp" put Temp after S1.
        /// </summary>
        public static string strCommonDataMessageWithSetting() { return "{0} の {1} は共通データに名称がありません。"; }
        public static string strCommonDescName() { return "commonDesc"; }
        public static string strCommonQueryName() { return "commonQuery"; }
        public static string strContextMenuName() { return "contextMenu"; }
        public static string strCxSelectionSpanName() { return "cxSelectionSpan"; }
        /// <summary>
        /// strDataPoinCode repeats strCodeText's "CodeText", and strDataPoinName names the
        /// SystemName property.
        /// </summary>
        public static string strDataPoinCode() { return "CodeText"; }
        public static string strDataPoinName() { return "SystemName"; }
        public static string strDataSpan() { return "データ周期"; }
        public static string strDeleteText() { return "削除"; }
        public static string strDescText() { return "降順"; }
        public static string strDgvCalculatorName() { return "dgvCalculator"; }
        public static string strDgvCommonName() { return "dgvCommon"; }
        public static string strDgvPickupName() { return "dgvPickup"; }
        public static string strDiffIs() { return "差分"; }
        public static string strExcFunctionName() { return "excFunction"; }
        public static string strExcFunctionText() { return "集計実行"; }
        public static string strFormName() { return "FormEnzan"; }
        public static string strFormText() { return "演算・集計"; }
        /// <summary>
        /// A font family name, the same value as strTitleFontName; a family missing on the machine
        /// makes GDI+ substitute another.
        /// </summary>
        public static string strHeaderFontName() { return "MS UI Gothic"; }
        public static string strIgnoreCaseText() { return "大文字と小文字を区別"; }
        public static string strInnerIs() { return "中央"; }
        public static string strInsertText() { return "挿入"; }
        /// <summary>
        /// The IsXxxText members name bound properties; their visible captions are the ...Is
        /// members 平均, 中央, 差分, 最大, 最小, ピックアップ and 合計.
        /// </summary>
        public static string strIsAverageText() { return "IsAverageText"; }
        public static string strIsCenterText() { return "IsCenterText"; }
        public static string strIsDiffText() { return "IsDiffText"; }
        public static string strIsMaxText() { return "IsMaxText"; }
        public static string strIsMinText() { return "IsMinText"; }
        public static string strIsPickupText() { return "IsPickupText"; }
        public static string strIsSumText() { return "IsSumText"; }
        public static string strKind() { return "種別"; }
        public static string strKindProperty() { return "Kind"; }
        public static string strLblCalculatorName() { return "lblCalculator"; }
        public static string strLblCalculatorText() { return "演算"; }
        public static string strLblCommonName() { return "lblCommon"; }
        public static string strLblCommonText() { return "共通データ"; }
        public static string strLblPickupColorName() { return "lblPickupColor"; }
        public static string strLblPickupColorNoteName() { return "lblPickupColorNote"; }
        public static string strLblPickupColorNoteText() { return "集計する"; }
        public static string strLblPickupColorText() { return ""; }
        public static string strLblPickupName() { return "lblPickup"; }
        public static string strLblPickupText() { return "集計項目"; }
        public static string strMatchText() { return "完全一致"; }
        public static string strMaxIs() { return "最大"; }
        public static string strMessageCaccel() { return "演算をキャンセルしました。"; }
        /// <summary>
        /// One placeholder, e.g. "x" gives 演算でエラーが発生しました。(x); strMessagePickupException has the
        /// same shape for aggregation errors.
        /// </summary>
        public static string strMessageCaculateException() { return "演算でエラーが発生しました。({0})"; }
        /// <summary>
        /// Warns that for {1} of {0} the aggregation period is shorter than the data period.
        /// </summary>
        public static string strMessageCalcPickupSpan() { return "{0} の {1} は集計周期がデータ周期より短くなっています。"; }
        public static string strMessageCompleteElapsed() { return "処理時間: {0}"; }
        public static string strMessageCompleteHeader() { return "集計が完了しました。"; }
        /// <summary>
        /// CR LF, the same value as strNewLine, used to join the completion header, elapsed time
        /// and open-folder question into separate lines.
        /// </summary>
        public static string strMessageCompleteLine() { return "\r\n"; }
        public static string strMessageCompleteOpenFolder() { return "出力フォルダを開きますか？"; }
        public static string strMessageDeleteWarning() { return "{0} を削除してよろしいですか？"; }
        /// <summary>
        /// Each double-check piece except the footer ends in CR LF, so the header, then formatted
        /// project code, system and code lines, then the footer concatenate into one line each.
        /// </summary>
        public static string strMessageDoubleCheckCode() { return "コード: {0}\r\n"; }
        public static string strMessageDoubleCheckFooter() { return "このまま集計しますか？"; }
        public static string strMessageDoubleCheckHeader() { return "同じプロジェクトコードの項目があります。\r\n"; }
        public static string strMessageDoubleCheckProjectCode() { return "プロジェクトコード: {0}\r\n"; }
        public static string strMessageDoubleCheckSystemName() { return "系統: {0}\r\n"; }
        public static string strMessageNoPickupItemChecked() { return "集計する項目がチェックされていません。"; }
        public static string strMessageNoSelectedAnyItemFromSamplingItemGrid() { return "集計項目が選択されていません。"; }
        public static string strMessagePickupCancel() { return "集計をキャンセルしました。"; }
        public static string strMessagePickupException() { return "集計でエラーが発生しました。({0})"; }
        /// <summary>
        /// {0} takes a system name whose common data has no period.
        /// </summary>
        public static string strMessageWithSystemSpanNothing() { return "系統 {0} に共通データの周期がありません。"; }
        public static string strMethod() { return "演算式"; }
        public static string strMiCommonCaseName() { return "miCommonCase"; }
        public static string strMiCommonMatchName() { return "miCommonMatch"; }
        public static string strMiCommonSystemSearchName() { return "miCommonSystemSearch"; }
        public static string strMiPhraseAscName() { return "miPhraseAsc"; }
        public static string strMiPhraseCaseName() { return "miPhraseCase"; }
        public static string strMiPhraseDescName() { return "miPhraseDesc"; }
        public static string strMiPhraseMatchName() { return "miPhraseMatch"; }
        public static string strMiPhraseSystemSearchName() { return "miPhraseSystemSearch"; }
        public static string strMiPickupPropertyAscName() { return "miPickupPropertyAsc"; }
        public static string strMiPickupPropertyCaseName() { return "miPickupPropertyCase"; }
        public static string strMiPickupPropertyDescName() { return "miPickupPropertyDesc"; }
        public static string strMiPickupPropertyMatchName() { return "miPickupPropertyMatch"; }
        public static string strMiPickupPropertySystemNameName() { return "miPickupPropertySystemName"; }
        public static string strMiTextInsert1Name() { return "miTextInsert1"; }
        /// <summary>
        /// The eight insert texts are expression tokens; six are single characters, while if( and
        /// pow( end with an open parenthesis, leaving the closing one to miTextInsert6 or typing.
        /// </summary>
        public static string strMiTextInsert1Text() { return "+"; }
        public static string strMiTextInsert2Name() { return "miTextInsert2"; }
        public static string strMiTextInsert2Text() { return "-"; }
        public static string strMiTextInsert3Name() { return "miTextInsert3"; }
        public static string strMiTextInsert3Text() { return "*"; }
        public static string strMiTextInsert4Name() { return "miTextInsert4"; }
        public static string strMiTextInsert4Text() { return "/"; }
        public static string strMiTextInsert5Name() { return "miTextInsert5"; }
        public static string strMiTextInsert5Text() { return "("; }
        public static string strMiTextInsert6Name() { return "miTextInsert6"; }
        public static string strMiTextInsert6Text() { return ")"; }
        public static string strMiTextInsert7Name() { return "miTextInsert7"; }
        public static string strMiTextInsert7Text() { return "if("; }
        public static string strMiTextInsert8Name() { return "miTextInsert8"; }
        public static string strMiTextInsert8Text() { return "pow("; }
        public static string strMinIs() { return "最小"; }
        public static string strName() { return "名称"; }
        public static string strNameProperty() { return "Name"; }
        public static string strNewLine() { return "\r\n"; }
        public static string strPickupIs() { return "ピックアップ"; }
        public static string strPickupQueryName() { return "pickupQuery"; }
        public static string strPickupSpan() { return "PickupSpan"; }
        public static string strPickupTitle() { return "系統"; }
        public static string strPointCode() { return "コード"; }
        /// <summary>
        /// The only member not returning a literal: it forwards
        /// LORMEVEL.Const.ProjectUniqueCodeAttr, so its value follows that member.
        /// </summary>
        public static string strPointID() { return LORMEVEL.Const.ProjectUniqueCodeAttr; }
        public static string strProject() { return "プロジェクト"; }
        public static string strProjectCode() { return "プロジェクトコード"; }
        public static string strProjectCodeText() { return "ProjectCode"; }
        public static string strSampling_Span() { return "集計周期"; }
        public static string strShortName() { return "SystemNoText"; }
        public static string strSpan() { return "周期"; }
        /// <summary>
        /// Span items run 1 minute, 1 hour, 1 day, so item numbers 1 to 3 go from shortest to
        /// longest.
        /// </summary>
        public static string strSpanItem1() { return "1分"; }
        public static string strSpanItem2() { return "1時間"; }
        public static string strSpanItem3() { return "1日"; }
        /// <summary>
        /// Span, DataSpan and PickupSpan are three distinct property names; binding the wrong one
        /// shows another period.
        /// </summary>
        public static string strSpanProperty() { return "Span"; }
        public static string strSpanText() { return "DataSpan"; }
        public static string strSumIs() { return "合計"; }
        public static string strSystemName() { return "系統名"; }
        public static string strSystemSearchText() { return "系統名で検索"; }
        public static string strTitle() { return "系統"; }
        public static string strTitleFontName() { return "MS UI Gothic"; }
        public static string strTssCalculatorName() { return "tssCalculator"; }
        public static string strTssCommonName() { return "tssCommon"; }
        public static string strTssPickupName() { return "tssPickup"; }
        public static string strTssTextBox1Name() { return "tssTextBox1"; }
        public static string strTssTextBox2Name() { return "tssTextBox2"; }
        public static string strUnit() { return "単位"; }
        public static string strUnitProperty() { return "Unit"; }
        public static string strValue() { return "Value"; }
    }
}
