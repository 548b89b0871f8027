/*
 * Represents one selectable setting with a tag, a display text, a tooltip and a selected flag.
 * Only IsSelected raises a change notification.
 */
using BelneNor.Other;

namespace BelneNor.Models
{
    public class Option : ObservableObject
    {
        private enumDwgPurgeOptions mytag;
        private bool isselected;
        private string text, tip;
        /// <summary>
        /// The fields are set directly, so construction raises no notification.
        /// </summary>
        public Option(enumDwgPurgeOptions tag, string txt, string tp, bool slctd)
        {
            mytag = tag;
            text = txt;
            tip = tp;
            isselected = slctd;
        }
        public enumDwgPurgeOptions MyTag
        {
            get { return mytag; }
            set { mytag = value; }
        }
        public bool IsSelected
        {
            get { return isselected; }
            set
            {
                isselected = value;
                OnPropertyChanged("IsSelected");
            }
        }
        public string Text
        {
            get { return text; }
            // Changing Text or ToolTip raises no notification, so bound views do not update.
            set { text = value; }
        }
        public string ToolTip
        {
            get { return tip; }
            set { tip = value; }
        }
    }
}
