/*
 * Joins the property and event interfaces; new DicomImage() creates a DicomImageClass.
 */
namespace DICOMIMAGELib
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("DEC2DEC2-5A20-11CF-BE61-0080C72EDD2D"), CoClass(typeof(DicomImageClass))]
    public interface DicomImage : _DDicomImage, _DDicomImageEvents_Event
    {
    }
}
