/*
 * Holds one dialog entry as a tag with display text and tooltip, as built by
 * XMLFunctions.getDialogInfo from the language file's text and tooltip attributes.
 */
using System;

namespace BelneNor.Models
{
    public class DialogTag
    {
        private enumBatchDialogTags mytag;
        public enumBatchDialogTags MyTag
        {
            get { return mytag; }
            set { mytag = value; }
        }

        private String text;
        public String Text
        {
            get { return text; }
            set { text = value; }
        }

        private String tip;
        public String ToolTip
        {
            get { return tip; }
            set { tip = value; }
        }


        /// <summary>
        /// All three values are fixed here and are changed only through the setters.
        /// </summary>
        public DialogTag(enumBatchDialogTags tag, String txt, String tp)
        {
            mytag = tag;
            text = txt;
            tip = tp;
        }
    }
}
