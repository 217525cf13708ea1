/*
 * Receives the control's four event callbacks through _DDicomImageEvents and re-raises each one on
 * the AxDicomImage it was built with. Each callback packs its arguments into an event-args object
 * and passes that parent as the sender.
 */
namespace AxDICOMIMAGELib
{


    public class AxDicomImageEventMulticaster : DICOMIMAGELib._DDicomImageEvents
    {
        
        /// <summary>
        /// Set once by the constructor and used by every callback, so a null parent fails with a
        /// NullReferenceException at the first event.
        /// </summary>
        private AxDicomImage parent;

        public AxDicomImageEventMulticaster(AxDicomImage parent)
        {
            this.parent = parent;
        }

        public virtual void Click()
        {
            // Click carries no data, so the shared empty EventArgs instance is passed.
            this.parent.RaiseOnClickEvent(this.parent, System.EventArgs.Empty);
        }

        public virtual void RectanglesErased(short numberOfRects)
        {
            _DDicomImageEvents_RectanglesErasedEvent rectanglesErasedEvent = new _DDicomImageEvents_RectanglesErasedEvent(numberOfRects);
            this.parent.RaiseOnRectanglesErased(this.parent, rectanglesErasedEvent);
        }

        public virtual void ContrastChanged(int window, int level, double gamma)
        {
            _DDicomImageEvents_ContrastChangedEvent contrastChangedEvent = new _DDicomImageEvents_ContrastChangedEvent(window, level, gamma);
            this.parent.RaiseOnContrastChanged(this.parent, contrastChangedEvent);
        }

        public virtual void MeasurementStudyTypeChanged(int newMeasurementStudyType)
        {
            _DDicomImageEvents_MeasurementStudyTypeChangedEvent measurementStudyTypeChangedEvent = new _DDicomImageEvents_MeasurementStudyTypeChangedEvent(newMeasurementStudyType);
            this.parent.RaiseOnMeasurementStudyTypeChanged(this.parent, measurementStudyTypeChangedEvent);
        }
    }
}
