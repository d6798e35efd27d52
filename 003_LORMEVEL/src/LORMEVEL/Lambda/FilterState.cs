/*
 * Holds a filter's index, selection and system-search flags. Setting Index or IsSystemSearch
 * invokes StateChanged, while IsSelected and Toggle change the flag without notifying anyone.
 */
using System;

namespace LORMEVEL.Lambda
{
    /// <summary>
    /// 필터 상태입니다
    /// </summary>
    public class FilterState
    {
        private int index = -1;
        public int Index
        {
            get { return index; }
            set
            {
                index = value;
                StateChanged?.Invoke();
            }
        }

        private bool isSelected;
        public bool IsSelected { get { return isSelected; } set { isSelected = value; } }

        public void Toggle()
        {
            IsSelected = !IsSelected;
        }

        private bool isSystemSearch;
        public bool IsSystemSearch { get { return isSystemSearch; } set { isSystemSearch = value; StateChanged?.Invoke(); } }

        public Action StateChanged;

        public FilterState()
        {
        }
    }
}
