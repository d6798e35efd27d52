/*
 * Keeps a tab's search state: the current result index, a selection flag and a search-everything
 * flag. Setting Index or IsSystemSearch raises StateChanged on every set, even when the value is
 * unchanged. IsSelected and Toggle change their flag without raising it.
 */
using System;

namespace LORMEVEL.Lambda
{
    /// <summary>
    /// 标签页的查找状态
    /// </summary>
    public class FilterState
    {
        /// <summary>
        /// 查找索引
        /// </summary>
        int index = -1;
        /// <summary>
        /// 查找索引
        /// </summary>
        public int Index
        {
            get { return index; }
            set
            {
                index = value;
                if (this.StateChanged != null)
                {
                    this.StateChanged();
                }
            }
        }

        /// <summary>
        /// 是否选择 
        /// </summary>
        bool isSelected = false;
        /// <summary>
        /// 是否选择 
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        /// <summary>
        /// 搜索全部
        /// </summary>
        bool isSystemSearch = false;
        /// <summary>
        /// 搜索全部
        /// </summary>
        public bool IsSystemSearch
        {
            get { return isSystemSearch; }
            set 
            { 
                isSystemSearch = value;
                if (this.StateChanged != null)
                {
                    this.StateChanged();
                }
            }
        }

        /// <summary>
        /// 切换选择
        /// </summary>
        public void Toggle()
        {
            // Goes through the IsSelected setter, which raises no StateChanged.
            this.IsSelected = !this.IsSelected;
        }

        /// <summary>
        /// 状态变化事件
        /// </summary>
        public System.Action StateChanged = null;
    }
}
