/*
 * Pairs a display string with a tag value of any type; the constructor sets both, and either can
 * be changed later.
 */
using System;

namespace BelneNor.Models
{
    /// <typeparam name="T"></typeparam>
    public class Item<T>
    {
        public Item(String info, T tag)
        {
            Info = info;
            myTag = tag;
        }

        public T myTag { get; set; }

        private String _info;

        public String Info
        {
            get { return _info; }
            set { _info = value; }
        }
    }
}
