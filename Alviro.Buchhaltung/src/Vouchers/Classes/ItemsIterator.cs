/*
 * Keeps an ordered list of strings with a cursor that steps forward and wraps from the last item
 * back to the first. MoveNext and MoveNextTo advance the same index in the same way and differ
 * only in which callback they invoke; both raise PropertyChanged for Current only when the string
 * shown actually changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace Alviro.Buchhaltung.Vouchers.Classes
{
    public class ItemsIterator : INotifyPropertyChanged
    {
        List<string> values;
        int currentIndex;

        Action itemMoved;

        public event PropertyChangedEventHandler PropertyChanged;


        public bool CanMove { get { return values.Count() > 1; } }

        public void Add(string value)
        {
            values.Add(value);
        }

        public ItemsIterator( Action _itemMoved )
        {
            values = new List<string>();
            currentIndex = 0;
            // A null callback becomes a no-op, so MoveNext can call it without a check.
            itemMoved = _itemMoved ?? (() => { });
        }

        public string Current
        {
            get
            {
                // With an empty list, currentIndex 0 equals Count, so reading Current, and
                // therefore either move method, throws.
                if (currentIndex == -1 || currentIndex == values.Count)
                    throw new InvalidOperationException("Current index is " + currentIndex);
                else
                    return values[currentIndex];
            }
        }

        public void MoveNext()
        {
            string before = Current;

            if (currentIndex < values.Count - 1)
            {
                currentIndex++;
            }
            else
            {
                currentIndex = 0;
            }

            // Compares values, not positions: with one item, or two equal neighbouring strings
            // such as [a, a], a move raises neither the notification nor the callback.
            if (before != Current)
            {
                SendPropertyChanged("Current");
                itemMoved();
            }
        }

        public void MoveNextTo( Action itemMovedTo )
        {
            string before = Current;

            if (currentIndex < values.Count - 1)
            {
                currentIndex++;
            }
            else
            {
                currentIndex = 0;
            }

            if (before != Current)
            {
                SendPropertyChanged("Current");
                itemMovedTo();
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
