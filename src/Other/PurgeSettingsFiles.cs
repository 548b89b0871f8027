using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using Microsoft.Win32;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

using BelneNor.Models;

namespace BelneNor.Other
{
    public static class PurgeSettingsFiles
    {
        private const string strJALROZASectionName = @"BelneNor-07";

        public const string strAVVADWGPurgeSetngsName = "BelneNorSettings";
        public const string strJALROZABatchPurgeSetngsName = "JALROZABatchPurgeSettings";
        public const string strJALROZALangFileName = "JALROZALanguage";     
        public const string strfileext = ".xml";
        public static string defaultlang;
            
        public static string fileDwgPurgeXML = "";
        public static string fileBatchPurgeXML = "";
        public static string fileLangXML = "";

        public static Dictionary<enumBatchInfoTexts, string> dictInfoText = new Dictionary<enumBatchInfoTexts, string>();

        public static System.Diagnostics.FileVersionInfo fvi =
         System.Diagnostics.FileVersionInfo.GetVersionInfo(GetAssembly().Location);

        /// <summary>
        /// Purge Application Name
        /// </summary>
        public const string strAppName = @"Drawing Purge";

        /// <summary>
        /// if dbx loaded batch purge colums will be visible otherwise hidden
        /// </summary>
        public static bool boolDbxLoaded = false;

        /// <summary>
        /// languages by locale
        /// </summary>
        public static Dictionary<String, String> langslist = new Dictionary<string, string>();

        /// <summary>
        /// list with all available language files Key: Language, Value: File name
        /// </summary>
        public static Dictionary<String, String> dictLanguages;

        /// <summary>
        /// Check if all paths are stored in registry, if not create them and initialize default values
        /// </summary>
        public static void AddToRegistry()
        {
            // Paths are written only when the section is missing, so values the user has changed
            // are never overwritten here.
            using (IConfigurationSection autoDeskKey = Application.UserConfigurationManager.OpenCurrentProfile())
            {
                // check if subsection already exist
                if (!autoDeskKey.ContainsSubsection(strJALROZASectionName))
                {
                    // create subsection
                    using (IConfigurationSection jalrozaDESettings = autoDeskKey.CreateSubsection(strJALROZASectionName))
                    {
                        // store path of batch purge xml file
                        jalrozaDESettings.WriteProperty(strJALROZABatchPurgeSetngsName, LocateFolder() + strJALROZABatchPurgeSetngsName + strfileext);

                        // store path of dwg purge  xml file
                        jalrozaDESettings.WriteProperty(strAVVADWGPurgeSetngsName, LocateFolder() + strAVVADWGPurgeSetngsName + strfileext);

                        // Stores a language name rather than a path; RetrieveFromRegistry builds
                        // the file path from it using the Lang folder and ".xml".
                        jalrozaDESettings.WriteProperty(strJALROZALangFileName, defaultlang);
                    }
                }
            }
        }

        /// <summary>
        /// retrieve all stored paths from registry
        /// </summary>
        public static void RetrieveFromRegistry()
        {
            using (IConfigurationSection autoDeskKey = Application.UserConfigurationManager.OpenCurrentProfile())
            {
                // check if subsection already exist
                if (autoDeskKey.ContainsSubsection(strJALROZASectionName))
                {
                    // open subsection
                    using (IConfigurationSection jalrozaDESettings = autoDeskKey.OpenSubsection(strJALROZASectionName))
                    {
                        //read paths from registry
                        fileBatchPurgeXML = (string)jalrozaDESettings.ReadProperty(strJALROZABatchPurgeSetngsName, "");
                        fileDwgPurgeXML = (string)jalrozaDESettings.ReadProperty(strAVVADWGPurgeSetngsName, "");
                        // Example: language "German" gives
                        // "<install>\..\..\Settings\Lang\German.xml".
                        fileLangXML = getlangfldr() + (string)jalrozaDESettings.ReadProperty(strJALROZALangFileName, "") + strfileext;

                        // Leaves defaultlang unchanged when the section is missing, so the value
                        // set by Initialize stays in use.
                        defaultlang = (string)jalrozaDESettings.ReadProperty(strJALROZALangFileName, "");
                    }
                }
            }
        }

        private static string getlangfldr()
        {
            return LocateFolder() + @"Lang\";
        }

        /// <summary>
        /// update registry with new path
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public static void UpdateRegistry(string name, string value)
        {
            // Both branches write the property; the section is created first when it does not
            // exist yet.
            using (IConfigurationSection autoDeskKey = Application.UserConfigurationManager.OpenCurrentProfile())
            {
                // check if subsection already exist
                if (autoDeskKey.ContainsSubsection(strJALROZASectionName))
                {
                    // create subsection
                    using (IConfigurationSection jalrozaDESettings = autoDeskKey.CreateSubsection(strJALROZASectionName))
                    {
                        // store files                       
                        jalrozaDESettings.WriteProperty(name, value);
                    }
                }
                else
                {
                    using (IConfigurationSection jalrozaDESettings = autoDeskKey.CreateSubsection(strJALROZASectionName))
                    {
                        jalrozaDESettings.WriteProperty(name, value);
                    }
                }
            }
        }

        /// <summary>
        /// open dialog to locate a given file
        /// </summary>
        /// <param name="file">name of file</param>
        /// <returns>null or path of file</returns>
        public static string RelocateXMLFile(string file)
        {
            string outfile = null;

            // create new open file dialog
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();            
            ofd.CheckFileExists = true;
            ofd.Multiselect = false;
            ofd.Filter = "XML Files (*.xml)|*.xml";
            ofd.FileName = file;

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only a file with the same name, compared without regard to case, is accepted;
                // any other pick returns null just like a cancel.
                if (file.ToLower() == Path.GetFileName(ofd.FileName).ToLower())
                {
                    outfile = ofd.FileName;
                }
            }

            return outfile;
        }

        /// <summary>
        /// return all available language files
        /// </summary>
        /// <returns></returns>
        public static bool getLangFiles()
        {
            // The dictionary is rebuilt on every call, so files removed from disk drop out of the
            // list.
            dictLanguages = new Dictionary<string, string>();

            // check if directory Lang exists
            bool fldrexist = Directory.Exists(getlangfldr());

            if (fldrexist)
            {
                // get all xml files in the folder
                foreach (string file in Directory.GetFiles(getlangfldr(), "*.xml"))
                {
                    // The key is the file name without ".xml", such as "German" for German.xml,
                    // and matches the name stored in the profile.
                    dictLanguages.Add(Path.GetFileNameWithoutExtension(file), file);
                }
            }

            // True means only that the folder exists; the dictionary can still be empty.
            return fldrexist;
        }

        private static string LocateFolder()
        {
            // The settings folder lies two levels above the assembly folder, plus "Settings\"; the
            // path always ends in a backslash.
            string path = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(GetAssembly().Location), @"..\..\"));

            return String.Format("{0}{1}", path, @"Settings\");
        }

        /// <summary>
        /// returns the current assembly
        /// </summary>
        /// <returns></returns>
        public static Assembly GetAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }
      }
}
