/*
 * Checks the AxDicomImage wrapper with no live ActiveX control. Control events raised through the
 * event multicaster must reach the .NET handlers with their arguments intact. Property access and
 * method calls must fail with an error that names the member.
 */
using System;
using System.Windows.Forms;
using AxDICOMIMAGELib;
using Xunit;

namespace ShowCase.Tests
{
    public class AxDicomImageTests
    {
        [Fact]
        public void ControlEventsReachTheDotNetHandlers()
        {
            AxDicomImage image = new AxDicomImage();
            // Each multicaster call below is expected to raise the matching event on image.
            AxDicomImageEventMulticaster multicaster = new AxDicomImageEventMulticaster(image);
            object clickSender = null;
            EventArgs clickArgs = null;
            short rects = 0;
            _DDicomImageEvents_ContrastChangedEvent contrast = null;
            int studyType = 0;
            image.ClickEvent += (sender, e) => { clickSender = sender; clickArgs = e; };
            image.RectanglesErased += (sender, e) => rects = e.numberOfRects;
            image.ContrastChanged += (sender, e) => contrast = e;
            image.MeasurementStudyTypeChanged += (sender, e) => studyType = e.newMeasurementStudyType;

            multicaster.Click();
            multicaster.RectanglesErased(3);
            multicaster.ContrastChanged(400, 40, 1.5);
            multicaster.MeasurementStudyTypeChanged(2);

            // Click arrives with the control itself as sender and EventArgs.Empty as its
            // arguments.
            Assert.Same(image, clickSender);
            Assert.Same(EventArgs.Empty, clickArgs);
            Assert.Equal(3, rects);
            // All three ContrastChanged values arrive in the window, level and gamma fields of one
            // event object.
            Assert.Equal(400, contrast.window);
            Assert.Equal(40, contrast.level);
            Assert.Equal(1.5, contrast.gamma);
            Assert.Equal(2, studyType);
        }

        [Fact]
        public void PropertiesAndMethodsNeedTheControl()
        {
            AxDicomImage image = new AxDicomImage();
            // No control was ever created, so getting, setting or calling a member throws
            // InvalidActiveXStateException, and the exception text names that member.
            AxHost.InvalidActiveXStateException getError = Assert.Throws<AxHost.InvalidActiveXStateException>(() => image.PatientName);
            Assert.Contains("PatientName", getError.ToString());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => image.Window = 400);
            AxHost.InvalidActiveXStateException callError = Assert.Throws<AxHost.InvalidActiveXStateException>(() => image.SaveAsBitmap("x.bmp"));
            Assert.Contains("SaveAsBitmap", callError.ToString());
        }
    }
}
