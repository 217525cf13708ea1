/*
 * Holds data for three events in plain classes whose constructors copy each argument into a
 * same-named public field, and declares a handler delegate per class taking a sender and that
 * class.
 */
using DICOMIMAGELib;
namespace AxDICOMIMAGELib
 {
 
public class _DDicomImageEvents_RectanglesErasedEvent
{
public short numberOfRects;
public _DDicomImageEvents_RectanglesErasedEvent (short numberOfRects)
{
this.numberOfRects = numberOfRects;
}
}
 
public class _DDicomImageEvents_ContrastChangedEvent
{
public int window;
public int level;
/// <summary>
/// Unlike window and level, gamma is a double, so fractional values pass through unrounded.
/// </summary>
public double gamma;
public _DDicomImageEvents_ContrastChangedEvent (int window, int level, double gamma)
{
this.window = window;
this.level = level;
this.gamma = gamma;
}
}
 
public class _DDicomImageEvents_MeasurementStudyTypeChangedEvent
{
public int newMeasurementStudyType;
public _DDicomImageEvents_MeasurementStudyTypeChangedEvent (int newMeasurementStudyType)
{
this.newMeasurementStudyType = newMeasurementStudyType;
}
}

/// <summary>
/// Each delegate takes its own argument class rather than a shared base type.
/// </summary>
public delegate void _DDicomImageEvents_ContrastChangedEventHandler(object sender, _DDicomImageEvents_ContrastChangedEvent e);
public delegate void _DDicomImageEvents_MeasurementStudyTypeChangedEventHandler(object sender, _DDicomImageEvents_MeasurementStudyTypeChangedEvent e);
public delegate void _DDicomImageEvents_RectanglesErasedEventHandler(object sender, _DDicomImageEvents_RectanglesErasedEvent e);

} // ends namespace
