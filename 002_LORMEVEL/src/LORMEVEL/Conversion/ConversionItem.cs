/*
 * Data model for a system's conversion items. ConversionItem holds one header name's code, unit,
 * kind, data position and flags, plus a collection of free attributes. ConversionItemCollection
 * finds items by exact name and appends missing ones. ConversionProperty owns the list and resets
 * the per-file found flags. Index is both the item's slot in a cached row and, plus one, its
 * column in the common file.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORMEVEL.Conversion
{
    /// <summary>
    /// 系統の変換項目 (ヘッダの名称 1 つ分)
    /// </summary>
    public class ConversionItem
    {
        /// <summary>
        /// Captions for the item table. The project code caption is the same key that ProjectCode
        /// stores its attribute under.
        /// </summary>
        public const string CAPTION_NAME = "名称";
        public const string CAPTION_UNIT = "単位";
        public const string CAPTION_KIND = "データ種類";
        public const string CAPTION_UPDATE_DATE = "更新日";
        public const string CAPTION_DELETE_KIND = "削除";
        public const string CAPTION_SPAN_MAX = "最大値";
        public const string CAPTION_PROJECT_CODE = Const.ProjectUniqueCodeAttr;

        /// <summary>
        /// The slot in a row's Points. Get sets it to the list count at creation, so items added in
        /// order get 0, 1, 2 and so on.
        /// </summary>
        public int Index { get; set; }
        public int Code { get; set; }
        public string CodeText => Code.ToString();
        public int SystemNo { get; set; }
        public string SystemName { get; set; } = "";
        public string Name { get; set; } = "";
        public string Unit { get; set; } = "";
        /// <summary>
        /// Defaults hold enum member names as text, so a new item starts as 瞬時値 and as not deleted
        /// (__).
        /// </summary>
        public string Kind { get; set; } = DataKind.瞬時値.ToString();
        public string LastDate { get; set; } = "";
        public string DeleteKind { get; set; } = LORMEVEL.DeleteKind.__.ToString();
        public string Max { get; set; } = "";

        /// <summary>
        /// 変換ファイルでのデータの位置 (0 開始。行配置なら列、列配置なら行)。ResetColumns で設定します。
        /// </summary>
        public int DataIndex { get; set; } = -1;

        /// <summary>
        /// IsNewCreated is set by ConversionItemCollection.Get. IsNameFound is cleared for each
        /// file and set when that file's header names the item.
        /// </summary>
        public bool IsNewCreated { get; set; }
        public bool IsNameFound { get; set; }
        public bool IsUnitReplaced { get; set; }
        public bool IsKindReplaced { get; set; }
        public bool IsAcceptChanges { get; set; }

        public ConversionAttributeCollection Attributes { get; } = new ConversionAttributeCollection();

        /// <summary>
        /// 属性の配列 (絞り込み・並べ替えの式で使用)
        /// </summary>
        public ConversionAttribute[] DisplayAttributes => Attributes.Sources.ToArray();

        /// <summary>
        /// プロジェクト固有コード (属性 Const.ProjectUniqueCodeAttr に保持)
        /// </summary>
        public string ProjectCode
        {
            // A missing attribute reads as an empty string, so IsProjectCodeAvailable is false
            // whether the code is absent or empty.
            get { return Attributes.First(Const.ProjectUniqueCodeAttr)?.Value ?? ""; }
            set { Attributes.Upsert(Const.ProjectUniqueCodeAttr, value); }
        }

        public bool IsProjectCodeAvailable => !string.IsNullOrEmpty(ProjectCode);

        public override string ToString()
        {
            // For example, Code 12 with Name "Flow" gives "12:Flow".
            return string.Format("{0}:{1}", Code, Name);
        }
    }

    /// <summary>
    /// 変換項目の一覧
    /// </summary>
    public class ConversionItemCollection : List<ConversionItem>
    {
        /// <summary>
        /// 名称の項目を返します。無ければ新規に作成して追加します。
        /// </summary>
        public ConversionItem Get(string name)
        {
            // The match is an exact, case-sensitive string comparison. When names repeat, the
            // first one in list order is returned.
            var item = First(name);
            if (item != null) return item;
            // Index takes Count before Add, so the new item's slot is the next position at the end
            // of the list.
            item = new ConversionItem { Name = name, Index = Count, IsNewCreated = true };
            Add(item);
            return item;
        }

        /// <summary>
        /// 名称の項目を返します。無ければ null。
        /// </summary>
        public ConversionItem First(string name)
        {
            return Find(f => f.Name == name);
        }

        /// <summary>
        /// Counts the items that satisfy the predicate, for example found items with f =&gt;
        /// f.IsNameFound.
        /// </summary>
        public int CalcCount(Func<ConversionItem, bool> predicate)
        {
            return this.Count(predicate);
        }
    }

    /// <summary>
    /// 系統の変換プロパティ
    /// </summary>
    public class ConversionProperty
    {
        public ConversionItemCollection Items { get; set; } = new ConversionItemCollection();

        /// <summary>
        /// 全項目の名称検出フラグを戻します。
        /// </summary>
        public void ClearItemFound()
        {
            Items.ForEach(f => f.IsNameFound = false);
        }
    }
}
