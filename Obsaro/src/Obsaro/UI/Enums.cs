/*
 * Declares UI enums for main tabs, file lists, panel tabs, help tabs, hint buttons, item moves,
 * note types and picklist delimiters. None sets explicit values, so each member is numbered by
 * position from 0. Inserting or reordering members changes the numbers that casts produce.
 */
using System;

namespace Obsaro.UI
{
    public enum ECysaRoMainTabs
    {
        Preferences,
        Files,
        Help,
        HelpLogo,
        Obsaro
    }

    public enum EFileList
    {
        Files,
        MRU,
        WebService,
        Popup
    }

    public enum EFilePanelTab
    {
        Undefined,
        Browser,
        Recent,
        WebService
    }

    public enum EHelpTab
    {
        undefined,
        About,
        Contents,
        Index,
        Search,
        License,
        Welcome
    }

    public enum EHint
    {
        New,
        Open,
        Overlay,
        DownloadWebService,
        UploadWebService,
        Reports,
        SendEmail,
        Enqueue,
        Merge
    }

    public enum EItemMove
    {
        Up,
        Down,
        To
    }

    public enum ENotesType
    {
        TestResult,
        TestPlan,
        NA
    }

    public enum EPicklistDelimiter
    {
        Comma, 
        Tab
    }
}
