using System;

namespace BelneNor.Models
{
    /// <typeparam name="T"></typeparam>
    public class Options<T> 
    {
        /// <summary>
        /// Notifier about Tag Selection Change
        /// </summary>
        /// <param name="mytag"></param>
        public delegate void MySelectionChanged(T mytag);
        /// <summary>
        /// Event if Tag Selection Change
        /// </summary>
        public event MySelectionChanged SelectionChanged;
        /// <summary>
        /// occurs if tag selection was changed
        /// </summary>
        /// <param name="mytag"></param>
        protected virtual void OnSelectionChanged(T mytag)
        {
            if (SelectionChanged != null)
                SelectionChanged(mytag);
        }

        private string _text;
        private bool _selected;
        private T _mytag;

        /// <param name="name"></param>
        /// <param name="slcted"></param>
        public Options(string name, bool slcted, T tag)
        {
            _text = name;
            _selected = slcted;
            _mytag = tag;
        }


        public String Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public bool IsSelected
        {
            get { return _selected; }
            set
            {
                // The event fires only when the value actually changes, with the option's tag as
                // its argument.
                if (value != _selected)
                {
                    _selected = value;
                    OnSelectionChanged(_mytag);                    
                }
            }
        }

        public T MyTag
        {
            get { return _mytag; }
            set { _mytag = value; }
        }

        /// <returns></returns>
        public override string ToString()
        {
            // Returns the display text, so list controls show the translated label.
            return _text;
        }
    }
}
