/*
 * Declares four .NET events (click, rectangles erased, contrast changed and measurement study type
 * changed), marked not COM-visible and hidden in the type library.
 */
namespace DICOMIMAGELib
{
    using System.Runtime.InteropServices;

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DDicomImageEvents_Event
    {
        event _DDicomImageEvents_ClickEventHandler Click;
        event _DDicomImageEvents_RectanglesErasedEventHandler RectanglesErased;
        event _DDicomImageEvents_ContrastChangedEventHandler ContrastChanged;
        event _DDicomImageEvents_MeasurementStudyTypeChangedEventHandler MeasurementStudyTypeChanged;
    }
}
