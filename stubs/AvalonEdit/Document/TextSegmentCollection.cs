// Stand-in for AvalonEdit's TextSegmentCollection: the segments kept in order of their start offset.
using System.Collections;
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Document
{
    public class TextSegmentCollection<T> : ICollection<T> where T : TextSegment
    {
        private readonly List<T> _segments = new List<T>();

        public int Count
        {
            get { return _segments.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(T item)
        {
            int index = _segments.Count;
            while (index > 0 && _segments[index - 1].StartOffset > item.StartOffset)
            {
                index--;
            }
            _segments.Insert(index, item);
        }

        public void Clear()
        {
            _segments.Clear();
        }

        public bool Contains(T item)
        {
            return _segments.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _segments.CopyTo(array, arrayIndex);
        }

        public bool Remove(T item)
        {
            return _segments.Remove(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _segments.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
