// Stand-in for the Composite UI Application Block, which no registry serves: the named objects of
// one work item; what a work item does not hold is looked up in its parents.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI
{
    public class ManagedObjectCollection<TItem> where TItem : class
    {
        private readonly Dictionary<object, TItem> _items = new Dictionary<object, TItem>();
        private readonly WorkItem _workItem;
        private readonly Func<WorkItem, ManagedObjectCollection<TItem>> _ofParent;
        private readonly Func<TItem> _createMissing;

        internal ManagedObjectCollection(WorkItem workItem, Func<WorkItem, ManagedObjectCollection<TItem>> ofParent, Func<TItem> createMissing = null)
        {
            _workItem = workItem;
            _ofParent = ofParent;
            _createMissing = createMissing;
        }

        public TItem this[object key]
        {
            get
            {
                TItem item;
                if (!_items.TryGetValue(key, out item))
                {
                    item = _workItem.Parent == null ? null : _ofParent(_workItem.Parent)[key];
                    if (item == null && _createMissing != null)
                    {
                        Add(key, item = _createMissing());
                    }
                }
                return item;
            }
        }

        public TService Get<TService>()
        {
            return (TService)(object)this[typeof(TService)];
        }

        public void Add(object key, TItem item)
        {
            _items[key] = item;
        }

        /// <summary>
        /// Builds the type in this collection's work item and adds it under the key, or under itself.
        /// </summary>
        public TItem AddNew(Type type, object key = null)
        {
            TItem item = (TItem)_workItem.Build(type);
            Add(key ?? item, item);
            return item;
        }

        public T AddNew<T>(object key = null) where T : TItem
        {
            return (T)AddNew(typeof(T), key);
        }
    }
}
