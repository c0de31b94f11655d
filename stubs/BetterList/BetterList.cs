// Stands in for NGUI's BetterList<T>: a growable array whose count is the public field `size`.
using System;
using System.Collections.Generic;

public class BetterList<T>
{
    public T[] buffer;
    public int size = 0;

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    public IEnumerator<T> GetEnumerator()
    {
        for (int i = 0; i < size; ++i) yield return buffer[i];
    }

    void Grow()
    {
        Array.Resize(ref buffer, buffer == null ? 32 : Math.Max(buffer.Length << 1, 32));
    }

    public void Add(T item)
    {
        if (buffer == null || size == buffer.Length) Grow();
        buffer[size++] = item;
    }

    public void Insert(int index, T item)
    {
        if (index < 0 || index >= size) { Add(item); return; }
        if (size == buffer.Length) Grow();
        Array.Copy(buffer, index, buffer, index + 1, size - index);
        buffer[index] = item;
        ++size;
    }

    public int IndexOf(T item)
    {
        return buffer == null ? -1 : Array.IndexOf(buffer, item, 0, size);
    }

    public bool Contains(T item)
    {
        return IndexOf(item) != -1;
    }

    public bool Remove(T item)
    {
        int i = IndexOf(item);
        if (i == -1) return false;
        RemoveAt(i);
        return true;
    }

    public void RemoveAt(int index)
    {
        if (index < 0 || index >= size) return;
        --size;
        Array.Copy(buffer, index + 1, buffer, index, size - index);
        buffer[size] = default(T);
    }

    public T Pop()
    {
        if (size == 0) return default(T);
        T item = buffer[--size];
        buffer[size] = default(T);
        return item;
    }

    /// <summary>Empties the list but keeps its memory.</summary>
    public void Clear()
    {
        if (buffer != null) Array.Clear(buffer, 0, size);
        size = 0;
    }

    /// <summary>Empties the list and lets its memory go.</summary>
    public void Release()
    {
        buffer = null;
        size = 0;
    }

    public T[] ToArray()
    {
        // This returns a new array of exactly size items. NGUI's ToArray trims its own buffer and
        // returns that buffer.
        T[] result = new T[size];
        if (size > 0) Array.Copy(buffer, result, size);
        return result;
    }
}
