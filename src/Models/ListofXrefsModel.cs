/*
 * Holds a dictionary from string keys to lists of strings. It raises a change notification only
 * when the whole dictionary is replaced.
 */
using System.Collections.Generic;
using BelneNor.Other;

namespace BelneNor.Models
{
    public class ListofXrefsModel : ObservableObject
    {
        private Dictionary<string, List<string>> xreflist;
        public ListofXrefsModel()
        {
            XrefLists = new Dictionary<string, List<string>>();
        }
        public Dictionary<string, List<string>> XrefLists
        {
            get { return xreflist; }
            set
            {
                // Adding to the dictionary or to its lists raises nothing, so only reassignment
                // refreshes listeners.
                xreflist = value;
                OnPropertyChanged("XrefLists");
            }
        }
    }
}
