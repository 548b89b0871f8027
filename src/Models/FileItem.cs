/*
 * Represents one drawing file in the batch. It creates one Item per value of enumMainTags and
 * enumPurgeTags, each with empty info, and then fills the main items from the file path. Lookups
 * by tag depend on those lists holding every tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelneNor.Other;

namespace BelneNor.Models
{
    public class FileItem
    {
        private List<Item<enumPurgeTags>> purgeitems;
        private List<Item<enumMainTags>> mainitems;

        public FileItem(string str)
        {
            mainitems = new List<Item<enumMainTags>>();
            // Building one item per enum value guarantees that getMainItem and getPurgeItem find
            // every tag, unless the lists are later replaced through their setters.
            foreach (enumMainTags ee in Enum.GetValues(typeof(enumMainTags)))
            {
                mainitems.Add(InitializeItem(ee));
            }
            MyResult = enumDrawingResult.NotPurged;
            purgeitems = new List<Item<enumPurgeTags>>();
            foreach (enumPurgeTags rr in Enum.GetValues(typeof(enumPurgeTags)))
            {
                purgeitems.Add(InitializeItem(rr));
            }
            getMainItem(enumMainTags.DwgPath).Info = str;
            getMainItem(enumMainTags.DwgName).Info = System.IO.Path.GetFileName(str);
            // FileInfo.Length throws if the file does not exist, so the constructor fails for a
            // missing path.
            getMainItem(enumMainTags.DwgOldSize).Info = External.BytesToString(new System.IO.FileInfo(str).Length);
            getMainItem(enumMainTags.DwgStatus).Info = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info12];
            getMainItem(enumMainTags.DwgVersion).Info = External.GetDwgVersion(str);
        }
        public Item<enumMainTags> getMainItem(enumMainTags tag)
        {
            // First() throws InvalidOperationException when no item has the tag.
            return mainitems.Where(x => x.myTag == tag).First();
        }
        public Item<enumPurgeTags> getPurgeItem(enumPurgeTags tag)
        {
            return purgeitems.Where(x => x.myTag == tag).First();
        }
        Item<T> InitializeItem<T>(T tag)
        {
            return new Item<T>("", tag);
        }
        public enumDrawingResult MyResult { get; set; }
        /// <summary>
        /// MyID is not set here and stays 0 until assigned.
        /// </summary>
        public int MyID { get; set; }
        public List<Item<enumPurgeTags>> PurgeItems
        {
            get { return purgeitems; }
            set { purgeitems = value; }
        }
        public List<Item<enumMainTags>> MainItems
        {
            get { return mainitems; }
            set { mainitems = value; }
        }
    }
}
