using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;

using BelneNor.Models;

namespace BelneNor.Other
{
    /// <summary>
    /// Reads and writes the XML files behind the purge options. The language file supplies display
    /// texts and tooltips, and the batch and drawing settings files hold each option's True or
    /// False value. Every call loads the needed file from disk again, and each write loads, changes
    /// and saves the whole document, so nothing is cached between calls. The batchstns flag picks
    /// the batch settings file when true and the drawing settings file when false. Lookups use
    /// First or Single, so a missing element throws, except in getBatchInfoText, which catches it.
    /// </summary>
    public static class XMLFunctions
    {        
        private const string XMLMAIN = "MainColumns";
        private const string XMLPURGE = "PurgeColumns";
        private const string XMLGENERAL = "GeneralOptions";
        private const string XMLDWGSAVE = "SaveDwgOptions";

        private const string XMLXRFOPTNS = "PurgeXrefOptions";

        /// <summary>
        /// Both paths are copied from PurgeSettingsFiles when this class's static fields are
        /// initialized. Reassigning those paths later does not change these copies, so the registry
        /// must be read before XMLFunctions is first used.
        /// </summary>
        private static string BATSTNGS = PurgeSettingsFiles.fileBatchPurgeXML;
        private static string DWGFSTNGS = PurgeSettingsFiles.fileDwgPurgeXML;

        /// <summary>
        /// Shared by getTags and setTags, which overwrite them on each lookup.
        /// </summary>
        private static XElement colname;
        private static XElement colvalue;

        private static XElement getXmlElement(XDocument doc, string xmlparentnode, string xmlnode)
        {
            // Searches only the direct children of every element named xmlparentnode; Single
            // throws when no child, or more than one child across those parents, has the name.
            return doc.Descendants(xmlparentnode).Elements().Where(c => c.Name.LocalName == xmlnode).Single();
        }

        /// <summary>
        /// return selected value
        /// </summary>
        /// <param name="key">node name</param>
        /// <returns></returns>
        public static string getValue(string key, bool batchstns = true)
        {
            XElement colvalue;

            if (batchstns)
            {
                // First takes the earliest element with that name anywhere in the file and throws
                // if there is none.
                colvalue = openDocument(BATSTNGS).Descendants(key).First();
            }
            else
            {
                colvalue = openDocument(DWGFSTNGS).Descendants(key).First();
            }

            return colvalue.Value;
        }

        /// <summary>
        /// save selected value
        /// </summary>
        /// <param name="key">node name</param>
        /// <param name="value">value to set</param>
        public static void setValue(string key, string value, bool batchstns = true)
        {
            if (batchstns)
            {
                // load xml file
                XDocument doc = openDocument(BATSTNGS);

                // Only the first matching element is changed; the whole document is then written
                // back.
                doc.Descendants(key).First().Value = value;

                // save xml file
                saveDocument(doc, BATSTNGS);
            }
            else
            {
                // load xml file
                XDocument doc = openDocument(DWGFSTNGS);

                doc.Descendants(key).First().Value = value;

                // save xml file
                saveDocument(doc, DWGFSTNGS);
            }
        }

        public static Option getInfo(enumDwgPurgeOptions tag, bool batchstns = true)
        {
            XElement xel = openDocument(PurgeSettingsFiles.fileLangXML).Descendants(tag.ToString()).First();
            // Convert.ToBoolean accepts True or False in any case and throws FormatException for
            // other text.
            bool val = Convert.ToBoolean(getValue(tag.ToString(), batchstns));

            return new Option(
                    tag, 
                    xel.Attributes("text").First().Value,
                    xel.Attributes("tooltip").First().Value,
                    val);
        }

        public static DialogTag getDialogInfo(enumBatchDialogTags tag)
        {
            XElement xel = openDocument(PurgeSettingsFiles.fileLangXML).Descendants(tag.ToString()).First();

            return new DialogTag(
                    tag,
                    xel.Attributes("text").First().Value,
                    xel.Attributes("tooltip").First().Value );
        }

        public static Dictionary<enumBatchInfoTexts, string> getBatchInfoText()
        {
            Dictionary<enumBatchInfoTexts, string> info = new Dictionary<enumBatchInfoTexts, string>();
            try
            {
                XDocument doc = openDocument(PurgeSettingsFiles.fileLangXML);
                // On the first failure, the catch shows a warning and the entries added so far are
                // returned; for example, if the third tag is missing, only the first two are
                // present, so callers must check keys.
                foreach (enumBatchInfoTexts tag in Enum.GetValues(typeof(enumBatchInfoTexts)))
                {
                    info.Add(tag, getXmlElement(doc, "BatchInfoTexts", tag.ToString()).Value);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(String.Format("{0}\n{1}\nError:{2}", "Error while reading Language file", PurgeSettingsFiles.fileLangXML, ex.Message),
                        PurgeSettingsFiles.strAppName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

            return info;
        }

        public static List<Options<T>> getTags<T>(bool batchstns = true)
        {
            string myxmlTag = XMLMAIN;

            // Any T other than the three checked types falls back to the MainColumns section; for
            // example, enumDrawingSaveOptions reads SaveDwgOptions.
            if (typeof(T) == typeof(enumPurgeTags))
                myxmlTag = XMLPURGE;
            if (typeof(T) == typeof(enumBatchPurgeGeneralTags))
                myxmlTag = XMLGENERAL;
            if (typeof(T) == typeof(enumDrawingSaveOptions))
                myxmlTag = XMLDWGSAVE;

            List<Options<T>> allheaders = new List<Options<T>>();

            // Enum.GetValues throws if T is not an enum; the list follows the order it returns.
            foreach (T tag in Enum.GetValues(typeof(T)))
            {                
                // Both files are loaded on every pass, so n tags cost 2n file reads.
                colname = getXmlElement(openDocument(PurgeSettingsFiles.fileLangXML), myxmlTag, tag.ToString());
                if (batchstns)
                    colvalue = getXmlElement(openDocument(BATSTNGS), myxmlTag, tag.ToString());
                else
                    colvalue = getXmlElement(openDocument(DWGFSTNGS), myxmlTag, tag.ToString());

                bool slctd = Convert.ToBoolean(colvalue.Value);

                // The constructor sets the selection without raising SelectionChanged.
                Options<T> opt = new Options<T>(colname.Value, slctd, tag);

                allheaders.Add(opt);
            }

            return allheaders;
        }


        /// <summary>
        /// store new tag, to update xml file
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="tag"></param>
        /// <param name="slctd"></param>
        /// <returns></returns>
        public static bool setTags<T>(T tag, bool slctd, bool batchstns = true)
        {
            string myxmlTag = XMLMAIN;

            if(typeof(T) == typeof(enumPurgeTags))
                myxmlTag = XMLPURGE;
            if (typeof(T) == typeof(enumBatchPurgeGeneralTags))
                myxmlTag = XMLGENERAL;
            if (typeof(T) == typeof(enumDrawingSaveOptions))
                myxmlTag = XMLDWGSAVE;

            colname = getXmlElement(openDocument(PurgeSettingsFiles.fileLangXML), myxmlTag, tag.ToString());

            if (batchstns)
            {
                XDocument doc = openDocument(BATSTNGS);
                // bool.ToString writes True or False, the form that getTags and getInfo read back.
                getXmlElement(doc, myxmlTag, tag.ToString()).Value = slctd.ToString();
                saveDocument(doc, BATSTNGS);
            }
            else
            {
                XDocument doc = openDocument(DWGFSTNGS);
                getXmlElement(doc, myxmlTag, tag.ToString()).Value = slctd.ToString();
                saveDocument(doc, DWGFSTNGS);
            }

            // Always true when it returns; failures surface as exceptions from loading, lookup or
            // saving.
            return true;
        }

        /// <summary>
        /// load document
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private static XDocument openDocument(string filename)
        {
            // Throws if the file can't be read or isn't well-formed XML.
            return XDocument.Load(filename);
        }

        /// <summary>
        /// save document
        /// </summary>
        /// <param name="xdoc"></param>
        /// <param name="filename"></param>
        private static void saveDocument(XDocument xdoc, string filename)
        {
            // Overwrites the file at that path.
            xdoc.Save(filename);
        }
    }
}
