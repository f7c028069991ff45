/*
 * Steps the inherited wrap-around cursor forward until it shows a given value, reporting each real
 * move through the second callback rather than the base one.
 */
using System;
using Alviro.Buchhaltung.Vouchers.Classes;

namespace Alviro.Buchhaltung.Buchhaltung.Buchen
{
    class ItemsIteratorAnfangswerte : ItemsIterator
    {
        private Action itemMovedTo;

        public ItemsIteratorAnfangswerte(Action _itemMoved, Action _itemMovedTo)
            : base(_itemMoved)
        {
            itemMovedTo = _itemMovedTo;
        }

        public void MoveTo( string _nextValue )
        {
            string current = Current;
            // Each step wraps from the last item to the first, so the search cycles through the
            // list.
            while (Current != _nextValue)
            {
                MoveNextTo(itemMovedTo);
            }
        }
    }
}
