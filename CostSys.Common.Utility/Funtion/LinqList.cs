/*
 * Exposes a non-generic sequence as IEnumerable<T>, casting each element to T as it is enumerated.
 */
using System.Collections;
using System.Collections.Generic;
namespace CostSys.Common.Utility.Funtion
{
    public class LinqList<T> : IEnumerable<T>, IEnumerable
    {
        private IEnumerable items;
        public LinqList(IEnumerable items)
        {
            this.items = items;
        }

        #region IEnumerable<T> 成员
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            // The cast is deferred: each enumeration walks items again, and an element that is not
            // a T throws only when reached.
            foreach (T item in items)
                yield return item;
        }
        #endregion

        #region IEnumerable 成员
        IEnumerator IEnumerable.GetEnumerator()
        {
            IEnumerable<T> _this = this;
            return _this.GetEnumerator();
        }
        #endregion
    }
}
