/*
 * Enums that models and controllers share as keys for settings, dialog text and drawing results.
 * enumBatchDialogTags values are passed to XMLFunctions.getDialogInfo to fetch a control's text
 * and tooltip. enumBatchInfoTexts values index PurgeSettingsFiles.dictInfoText. Every member takes
 * its implicit value from 0 upward, so inserting a member in the middle shifts the numbers of all
 * later ones.
 */
namespace BelneNor.Models
{
    /// <summary>
    /// Statusline is 0, so it is the default value of this enum.
    /// </summary>
    public enum enumTypeofProgressbar
    {
        Statusline,
        NewWindow,
        Nothing
    }

    public enum enumBatchPurgeGeneralTags
    {
        ChangeModDate,
        IncludeSubdir,
        ClearSelection,
        ExportOnlySelected,
        SkipFilesPurged,
        CreateListofXrefs,
        /// <summary>
        /// The trailing comma after the last member is legal C# and does not add a member.
        /// </summary>
        AuditDatabase,
    }

    public enum enumPurgeTags
    {
        PurgeDGNData,
        PurgeDGNComplexData,
        PurgeBlocks,
        PurgeRegApps,
        PurgeAnnoScales,
        PurgeLayers,
        PurgeLinetypes,
        PurgeDimensions,
        PurgeMaterials,
        PurgeMlineStyles,
        PurgeTextStyles,
        PurgeVisualStyles,
        PurgeMleaderStyles,
        PurgeTabelStyles,
        PurgePlotStyles,
        PurgeGroups,
        PurgeShapes,
        PurgeRasterImages,
        PurgeDWFUnderLays,
        PurgePDFUnderLays,
        PurgeDGNUnderLays
    }

    public enum enumDrawingSaveOptions
    {
        ReplaceDwg,
        SavetoDiffFolder,
        DontSave
    }

    /// <summary>
    /// The members carry no meaning beyond their position, and the shown text comes from
    /// dictInfoText. MainController uses Info22 to Info26 for tab captions and Info27 to Info29 for
    /// status bar text.
    /// </summary>
    public enum enumBatchInfoTexts
    {
        Info1,
        Info2,
        Info3,
        Info4,
        Info5,
        Info6,
        Info7,
        Info8,
        Info9,
        Info10,
        Info11,
        Info12,
        Info13,
        Info14,
        Info15,
        Info16,
        Info17,
        Info18,
        Info19,
        Info20,
        Info21,
        Info22,
        Info23,
        Info24,
        Info25,
        Info26,
        Info27,
        Info28,
        Info29,
        Info30,
        Info31,
        Info32,
        Info33,
        Info34,
        Info35,
        Info36,
        Info37,
        Info38,
        Info39,
        Info40,
        Info41,
        Info42,
        Info43,
        Info44,
        Info45,
        Info46,
        Info47,
        Info48,
        Info49,
        Info50,
        Info51,
        Info52,
        Info53,
        Info54,
        Info55,
        Info56,
        Info57,
        Info58,
        Info59,
        Info60,
        Info61,
        Info62,
        Info63,
        Info64,
        Info65,
        Info66,
        Info67,
        Info68,
        Info69,
        Info70,
        Info71,
        Info72,
    }

    /// <summary>
    /// These are the keys for getDialogInfo. ListofXrefsController uses btnAddXrefs and
    /// lblAddXrefs.
    /// </summary>
    public enum enumBatchDialogTags
    {
        btnSelectFiles,
        btnSelectFolder,
        btnPurge,
        btnCancel,
        btnClose,
        btnSelectAll,
        btnClearAll,
        btnSuccessColor,
        btnFailedColor,
        btnResetColor,
        btnStngFile,
        btnSaveFolder,
        btnSearchFolder,
        btnShowPurgeInfo,
        btnRemoveAll,
        btnAddXrefs,
        cmbVersion,
        txtbxSearchPath,
        txtbxSuffix,
        lblAddXrefs,
        lblStngFile,
        lblSuffix,
        lblVersion,
        grpSavePurge,
        grpPurgeItems,
        grpGenOptions,
        grpXrefOptions,
        grpPrgrsRslts,
        grpScanDGNMsg,
    }

    public enum enumMainTags
    {
        DwgName,
        DwgStatus,
        DwgVersion,
        DwgPath,
        DwgTime,
        DwgOldSize,
        DwgNewSize,
        DwgXrefs
    }

    /// <summary>
    /// Blank lines split the members into groups of three, five and three, but the numbering runs
    /// on across them. For example, chkShowProgressInWindow is 3 and rdDGNFoundStatusBar is 8.
    /// </summary>
    public enum enumDwgPurgeOptions
    {
        rdXrefAlwaysPurge,
        rdXrefPromptPurge,
        rdXrefNeverPurge,

        chkShowProgressInWindow,
        chkShowProgressInStatus,
        chkShowTextWindow,
        chkShowDwgPurgeRsltsSlctd,
        chkScanforDGNonStart,

        rdDGNFoundStatusBar,
        rdDGNFoundInfoCenter,
        rdDGNFoundCommandLine
    }

    /// <summary>
    /// NotPurged is 0, so a newly created or default enumDrawingResult value reads as NotPurged.
    /// </summary>
    public enum enumDrawingResult
    {
        NotPurged,
        Purged,
        Failed,
    }
}
