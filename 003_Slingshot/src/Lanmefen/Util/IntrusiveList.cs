/*
 * A circular doubly linked list whose items carry their own links by deriving from
 * IntrusiveListNode, so inserting and removing need no allocation and a node can belong to only
 * one list at a time. A sentinel node, m_base, marks both ends: an empty list is the sentinel
 * pointing to itself. Begin and ReverseBegin are the sentinel's neighbours, while End and
 * ReverseEnd are the sentinel itself. Every insertion goes through InsertImpl, which links a node
 * before a position, and every removal goes through the node's own Remove.
 */
namespace Lanmefen.Util
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class IntrusiveListNode
    {
        internal IntrusiveListNode prev;
        internal IntrusiveListNode next;

        public void Remove()
        {
            // Unlinking leaves this node's own prev and next unchanged, so they still point into
            // the list afterwards.
            prev.next = next;
            next.prev = prev;
        }

        internal bool IsLinked()
        {
            return next != this;
        }

        private void clearLinkFlag()
        {
            next = this;
            prev = this;
        }
    } 

    public class IntrusiveList<T> : IDisposable, IEnumerable<T> 
        where T : IntrusiveListNode
    {
        public IntrusiveList()
        {
            Reset();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool IsEmpty { get { return m_base.next == m_base; } }

        /// <summary>
        /// On an empty list these return the sentinel cast to T, which is null unless T is
        /// IntrusiveListNode itself.
        /// </summary>
        public T First { get { return (m_base.next) as T; } }
        public T Last { get { return (m_base.prev) as T; } }
        public IntrusiveListNode Begin { get { return m_base.next; } }
        public IntrusiveListNode End { get { return m_base; } }
        public IntrusiveListNode ReverseBegin { get { return m_base.prev; } }
        public IntrusiveListNode ReverseEnd { get { return m_base; } }

        public IEnumerator<T> GetEnumerator()
        {
            IntrusiveListNode cur = Begin;
            while(cur != End)
            {
                var res = cur;
                // The next node is read before the yield, so the caller may remove the current
                // item while enumerating.
                cur = cur.next;
                yield return (res as T);
            }
        }

        public IEnumerator<T> GetReverseEnumerator()
        {
            IntrusiveListNode cur = ReverseBegin;
            while (cur != ReverseEnd)
            {
                var res = cur;
                cur = cur.prev;
                yield return (res as T);
            }            
        }

        public void AddFirst(T item)
        {
            InsertImpl(m_base.next, item);
        }

        public void AddLast(T item)
        {
            InsertImpl(m_base, item);
        }

        public void AddBefore(IntrusiveListNode pos, T item)
        {
            InsertImpl(pos, item);
        }

        public void AddAfter(IntrusiveListNode pos, T item)
        {
            InsertImpl((pos).next, item);
        }

        public void RemoveFirst()
        {
            EraseImpl(m_base.next);
        }

        public void RemoveLast()
        {
            EraseImpl(m_base.prev);
        }

        public void Remove(IntrusiveListNode pos)
        {
            EraseImpl(pos);
        }

        public T RemoveResult<NodeType>(NodeType pos) where NodeType : IntrusiveListNode
        {
            Remove(pos);
            return pos as T;
        }

        public T RemoveFirstResult()
        {
            return RemoveResult(this.First);
        }

        public T RemoveLastResult()
        {
            return RemoveResult(this.Last);
        }

        public void Clear()
        {
            // Only the sentinel is reset; former members keep their old links.
            Reset();
        }

        public void Dispose()
        {
            Clear();
        }

        public void Swap(IntrusiveList<T> other)
        {
            // First each list's end nodes are repointed at the other list's sentinel, and then the
            // sentinels' next and prev are exchanged. An empty list's sentinel ends up pointing at
            // the other sentinel, which after the exchange reads as the other list pointing to
            // itself.
            ChangeBase(other.m_base);
            other.ChangeBase(m_base);
            Swap(ref m_base.next, ref other.m_base.next);
            Swap(ref m_base.prev, ref other.m_base.prev);
        }

        public bool Contains(IntrusiveListNode item)
        {
            for (var iterator = this.Begin; iterator != this.End; iterator = iterator.next)
            {
                if (iterator == item) return true;
            }

            return false;
        }

        private void Reset()
        {
            m_base.next = m_base;
            m_base.prev = m_base;
        }

        private void InsertImpl(IntrusiveListNode pos, IntrusiveListNode node)
        {
            // Links the node between pos.prev and pos, so AddLast, which inserts before the
            // sentinel, appends at the tail.
            node.prev = pos.prev;
            node.next = pos;
            pos.prev.next = node;
            pos.prev = node;
        }

        private void EraseImpl(IntrusiveListNode node)
        {
            node.Remove();
        }

        void ClearAllLinksFlag()
        {
            while (!IsEmpty)
            {
                RemoveFirst();
            }
        }

        void ChangeBase(IntrusiveListNode newBase)
        {
            IntrusiveListNode prev = m_base.next;
            m_base.prev.next = newBase;
            prev.prev = newBase;
        }

        static void Swap<OtherT>(ref OtherT lhs, ref OtherT rhs)
        {
            OtherT temp = lhs;
            lhs = rhs;
            rhs = temp;
        }

        IntrusiveListNode m_base = new IntrusiveListNode();
    }
}
