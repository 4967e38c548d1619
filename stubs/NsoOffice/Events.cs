// Stand-in for the NSO office-document ActiveX editor's interop (AxNsoOfficeLib, NsoOfficeLib; not served
// here): its event types and the revision-view enum, written from the EMR forms' callers.
namespace NsoOfficeLib
{
    public enum WdRecesionState
    {
        wdRecesionSourceFormat,
        wdRecesionStoreSetting
    }
}

namespace AxNsoOfficeLib
{
    /// <summary>
    /// These six event classes are empty in this stub; AxImp-generated ones hold the event's
    /// arguments as public fields set through a constructor.
    /// </summary>
    public class _INsoControlEvents_NsoFileModifyChangedEvent
    {
    }

    public class _INsoControlEvents_NsoFileOpenCompletedEvent
    {
    }

    public class _INsoControlEvents_NsoFileSavedCompletedEvent
    {
    }

    public class _INsoControlEvents_NsoLButtonDownEvent
    {
    }

    public class _INsoControlEvents_NsoRButtonUpEvent
    {
    }

    public class _INsoControlEvents_NsoSectionDBClickEvent
    {
    }

    public delegate void _INsoControlEvents_NsoFileModifyChangedEventHandler(object sender, _INsoControlEvents_NsoFileModifyChangedEvent e);
    public delegate void _INsoControlEvents_NsoFileOpenCompletedEventHandler(object sender, _INsoControlEvents_NsoFileOpenCompletedEvent e);
    public delegate void _INsoControlEvents_NsoFileSavedCompletedEventHandler(object sender, _INsoControlEvents_NsoFileSavedCompletedEvent e);
    public delegate void _INsoControlEvents_NsoLButtonDownEventHandler(object sender, _INsoControlEvents_NsoLButtonDownEvent e);
    public delegate void _INsoControlEvents_NsoRButtonUpEventHandler(object sender, _INsoControlEvents_NsoRButtonUpEvent e);
    public delegate void _INsoControlEvents_NsoSectionDBClickEventHandler(object sender, _INsoControlEvents_NsoSectionDBClickEvent e);
}
