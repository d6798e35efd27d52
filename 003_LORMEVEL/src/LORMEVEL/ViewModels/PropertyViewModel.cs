/*
 * Bundles the query, filter and sort state for one Key type and forwards a change in any of them
 * to its own StateChanged. The constructor wires the forwarding, so objects later assigned through
 * the setters are not wired.
 */
using System;
using LORMEVEL.Lambda;

namespace LORMEVEL.ViewModels
{
    public class PropertyViewModel<Key>
    {
        private LambdaQuery<Key> query;
        public LambdaQuery<Key> Query { get { return query; } set { query = value; } }
        private FilterState filter;
        public FilterState Filter { get { return filter; } set { filter = value; } }
        private SortState sort;
        public SortState Sort { get { return sort; } set { sort = value; } }

        public Action StateChanged;

        public PropertyViewModel()
        {
            query = new LambdaQuery<Key>();
            filter = new FilterState();
            sort = new SortState();

            // Plain assignment replaces any handler already set on these children, so this view
            // model becomes their only listener.
            Query.StateChanged = new Action(DoQueryStateChanged);
            Filter.StateChanged = new Action(DoFilterStateChanged);
            Sort.StateChanged = new Action(DoSortStateChanged);
        }

        private void DoQueryStateChanged()
        {
            StateChanged?.Invoke();
        }

        private void DoFilterStateChanged()
        {
            StateChanged?.Invoke();
        }

        private void DoSortStateChanged()
        {
            StateChanged?.Invoke();
        }
    }
}
