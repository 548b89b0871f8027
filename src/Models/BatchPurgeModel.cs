using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using BelneNor.Other;

namespace BelneNor.Models
{
    public class BatchPurgeModel : ObservableObject
    {
        /// <summary>
        /// Notifier about DwgVersion Property Change
        /// </summary>
        /// <param name="mytag"></param>
        public delegate void VersionChanged(DwgVersion mytag);
        /// <summary>
        /// Event if DwgVerison Property Change
        /// </summary>
        public event VersionChanged DwgVersionChanged;
        /// <summary>
        /// occurs when DwgVersion was changed
        /// </summary>
        /// <param name="mytag"></param>
        protected virtual void OnVersionChanged(DwgVersion mytag)
        {
            if (DwgVersionChanged != null)
                DwgVersionChanged(mytag);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BatchPurgeModel()
        {
            // Every list starts empty and never null, so getOption finds no match before the lists
            // are filled.
            mFileNames = new List<FileItem>();

            // Needs PurgeSettingsFiles.dictInfoText to hold Info40 already; without it the
            // constructor throws KeyNotFoundException.
            dictDwgVersion = createversions();
            saveversion = DwgVersion.Current;

            cancelvisible = false;

            suffix = "";

            purgeheads = new List<Options<enumPurgeTags>>();
            mainheads = new List<Options<enumMainTags>>();
            generalheads = new List<Options<enumBatchPurgeGeneralTags>>();
            saveheads = new List<Options<enumDrawingSaveOptions>>();
        }

        /// <summary>
        /// all dwgs file names in list with a status indicator if purged or not
        /// </summary>
        private List<FileItem> mFileNames;

        /// <summary>
        /// all dwgs file names in list with a status indicator if purged or not
        /// </summary>
        public List<FileItem> FileItemsCol
        {
            get { return mFileNames; }
        }        

        /// <summary>
        /// Get specific Option in GeneralOptions
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public Options<enumBatchPurgeGeneralTags> getOption(enumBatchPurgeGeneralTags tag)
        {
            // First throws when no option with this tag has been loaded.
            return generalheads.Where(c => c.MyTag == tag).First();
        }

        /// <summary>
        /// Get specific Option in MainOptions
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public Options<enumMainTags> getOption(enumMainTags tag)
        {
            return mainheads.Where(c => c.MyTag == tag).First();
        }

        /// <summary>
        /// Get specific Option in PurgeOptions
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public Options<enumPurgeTags> getOption(enumPurgeTags tag)
        {
            return purgeheads.Where(c => c.MyTag == tag).First();
        }

        /// <summary>
        /// Get specific Option in SaveOptions
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public Options<enumDrawingSaveOptions> getOption(enumDrawingSaveOptions tag)
        {
            return saveheads.Where(c => c.MyTag == tag).First();
        }

        /// <summary>
        /// all purge options
        /// </summary>
        private List<Options<enumPurgeTags>> purgeheads;

        /// <summary>
        /// all purge options
        /// </summary>
        public List<Options<enumPurgeTags>> PurgeOptions
        {
            get { return purgeheads; }
            set { purgeheads = value; }
        }

        /// <summary>
        /// all main columns options
        /// </summary>
        private List<Options<enumMainTags>> mainheads;

        /// <summary>
        /// all main columns options
        /// </summary>
        public List<Options<enumMainTags>> MainOptions
        {
            get { return mainheads; }
            set { mainheads = value; }
        }


        /// <summary>
        /// last path that was selected by the user
        /// </summary>
        private String lastpath;

        /// <summary>
        /// last path that was selected by the user
        /// </summary>
        public String LastAccsdPath
        {
            get { return lastpath; }
            set
            {
                lastpath = value;
                OnPropertyChanged("LastAccsdPath");
            }
        }

        /// <summary>
        /// general batch purge options
        /// </summary>
        private List<Options<enumBatchPurgeGeneralTags>> generalheads;

        /// <summary>
        /// general batch purge options
        /// </summary>
        public List<Options<enumBatchPurgeGeneralTags>> GeneralOptions
        {
            get { return generalheads; }
            set { generalheads = value; }
        }

        /// <summary>
        /// options on how to save drawings
        /// </summary>
        private List<Options<enumDrawingSaveOptions>> saveheads;

        /// <summary>
        /// options on how to save drawings
        /// </summary>
        public List<Options<enumDrawingSaveOptions>> SaveOptions
        {
            get { return saveheads; }
            set { saveheads = value; }
        }

        /// <summary>
        /// all file versions
        /// </summary>
        private Dictionary<DwgVersion, String> dictDwgVersion;

        /// <summary>
        /// all file versions
        /// </summary>
        public Dictionary<DwgVersion, String> DwgVersions
        {
            get { return dictDwgVersion; }
            set { dictDwgVersion = value; }
        }

        /// <summary>
        /// store save option
        /// </summary>
        enumDrawingSaveOptions saveoption;

        /// <summary>
        /// store save option
        /// </summary>        
        public enumDrawingSaveOptions SaveOption
        {
            get { return saveoption; }
            set
            {
                saveoption = value;
                OnPropertyChanged("SaveOption");
            }
        }

        /// <summary>
        /// store save to path
        /// </summary>
        private String savetopath;

        /// <summary>
        /// store save to path
        /// </summary>        
        public String SavetoPath
        {
            // Unlike most setters here, this one raises no PropertyChanged, so bound views do not
            // refresh.
            get { return savetopath; }
            set
            {
                savetopath = value;
            }
        }

        /// <summary>
        /// store result if valid path was typed
        /// </summary>
        private bool isvalidsavepath;

        /// <summary>
        /// store result if valid path was typed
        /// </summary>        
        public bool IsValidSavePath
        {
            get { return isvalidsavepath; }
            set
            {
                isvalidsavepath = value;
                OnPropertyChanged("IsValidSavePath");
            }
        }

        /// <summary>
        /// store result if valid sufix was typed
        /// </summary>
        private bool isvalidsuffix;

        /// <summary>
        /// store result if valid sufix was typed
        /// </summary>        
        public bool IsValidSuffix
        {
            get { return isvalidsuffix; }
            set
            {
                isvalidsuffix = value;
                OnPropertyChanged("IsValidSuffix");
            }
        }

        /// <summary>
        /// store suffix
        /// </summary>
        private String suffix;

        /// <summary>
        /// store suffix
        /// </summary>        
        public String Suffix
        {
            // Raises no PropertyChanged, so bound views do not refresh when the suffix changes.
            get { return suffix; }
            set
            {
                suffix = value;
            }
        }

        private bool cancelvisible;

        public bool CancelBtnVisible
        {
            get { return cancelvisible; }
            set
            {
                cancelvisible = value;
                OnPropertyChanged("CancelBtnVisible");
            }
        }

        private Color purgecolor;

        public Color PurgeColor
        {
            get { return purgecolor; }
            set
            {
                purgecolor = value;
                OnPropertyChanged("PurgeColor");
            }
        }

        private Color failedcolor;

        public Color FailedColor
        {
            get { return failedcolor; }
            set
            {
                failedcolor = value;
                OnPropertyChanged("FailedColor");
            }
        }

        private DwgVersion saveversion;

        public DwgVersion SaveVersion
        {
            get { return saveversion; }
            set
            {
                // The event fires only on a real change, so setting the same version again does
                // not notify listeners.
                if (value != saveversion)
                {
                    saveversion = value;
                    OnVersionChanged(saveversion);
                }
            }
        }

        /// <summary>
        /// Current uses a translated label; the older formats keep fixed product names.
        /// </summary>
        private Dictionary<DwgVersion, String> createversions()
        {
            return new Dictionary<DwgVersion, String>()
            {
		        {DwgVersion.Current,        PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info40]},
                {DwgVersion.AC1021,         "AutoCAD 2007"},
                {DwgVersion.AC1018,         "AutoCAD 2004"},
                {DwgVersion.AC1015,         "AutoCAD 2000"}
            };
        }
    }
}
