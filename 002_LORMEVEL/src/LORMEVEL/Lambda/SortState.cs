/*
 * Keeps a tab's per-column sort marks in an array sized by Count, with Index naming the column
 * that Current reads and writes. Setting Current resets every column to None before writing the
 * indexed one, so after a set only that column can hold a value other than None, and then it
 * raises StateChanged. Setting Index or Count raises nothing.
 */
using System;
using System.Linq;
using LORMEVEL.Enums;

namespace LORMEVEL.Lambda
{
    /// <summary>
    /// 标签页的排序状态
    /// </summary>
    public class SortState
    {
        /// <summary>
        /// 排序方式数组
        /// </summary>
        PropertySortType[] types = new PropertySortType[0];
        /// <summary>
        /// 排序方式数组
        /// </summary>
        public PropertySortType[] Types { get { return types; } }

        /// <summary>
        /// 排序列索引
        /// </summary>
        int index = 0;
        /// <summary>
        /// 排序列索引
        /// </summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// 列总数量
        /// </summary>
        int count = 0;
        /// <summary>
        /// 列总数量
        /// </summary>
        public int Count
        {
            get { return count; }
            set
            {
                count = value;
                // A new array replaces the old one, so every earlier mark is lost and the length
                // matches Count. Index is not adjusted.
                this.types = new PropertySortType[value];
            }
        }

        /// <summary>
        /// 当前排序方式
        /// </summary>
        public PropertySortType Current
        {
            get
            {
                // Throws when Count is 0 or when Index is not below Count, for example Count 3
                // with Index 3.
                CheckStatus();
                return types[this.Index];
            }
            set
            {
                CheckStatus();
                Clear();
                types[this.Index] = value;
                if (this.StateChanged != null)
                {
                    this.StateChanged();
                }
            }
        }

        /// <summary>
        /// 清除排序标识
        /// </summary>
        public void Clear()
        {
            // Writes None into every slot without raising StateChanged.
            for (int i = 0; i < types.Length; i++)
            {
                types[i] = PropertySortType.None;
            }
        }

        /// <summary>
        /// 边界检查
        /// </summary>
        private void CheckStatus()
        {
            if (types.Length == 0)
            {
                throw new Exception("error:items length = 0");
            }
            if (types.Length <= this.Index)
            {
                throw new Exception("error:index >= items length");
            }
        }

        /// <summary>
        /// 状态变化事件
        /// </summary>
        public System.Action StateChanged;
    }
}
