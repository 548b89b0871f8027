/*
 * Holds a version string for the about page, set and read through MyVersion.
 */
using System;

namespace BelneNor.Models
{
    public class AboutPageModel
    {
        private String myver;
        public String MyVersion
        {
            get { return myver; }
            set { myver = value; }
        }

        public AboutPageModel()
        {

        }
    }
}
