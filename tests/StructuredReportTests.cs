/*
 * Exercises the DICOM reading layer through DicomFileInfo and TDicomFile, then the structured
 * report model that StructuredReport builds from the sample study files. The Child and Root
 * helpers reach content items by zero-based index. Root starts from the report's IOD for top-level
 * items, and Child starts from a parent item. Two checks write a scratch file under the temp
 * folder. The last test shows that EqualExceptDerivation carries state between calls through its
 * ref flag, so the order of those calls matters.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using JalviTo;
using Xunit;

namespace ShowCase.Tests
{
    public class StructuredReportTests
    {
        /// <summary>
        /// GetContentItem reports success through its bool result and hands the item back through
        /// the ref argument; asserting the result makes a bad index fail at the lookup instead of
        /// as a null further down.
        /// </summary>
        private static SRContentItem Child(SRContentItem parent, int index)
        {
            SRContentItem item = null;
            Assert.True(parent.GetContentItem(index, ref item));
            return item;
        }

        /// <summary>
        /// Same as Child, but indexes the top-level items held by the IOD.
        /// </summary>
        private static SRContentItem Root(StructuredReport sr, int index)
        {
            SRContentItem item = null;
            Assert.True(sr.GetIOD().GetContentItem(index, ref item));
            return item;
        }

        [Fact]
        public unsafe void DicomFileInfoReadsAnImageAndAnSR()
        {
            using (DicomFileInfo info = new DicomFileInfo(TestData.File("IMG1")))
            {
                Assert.Equal("DOE^JOHN", info.GetPatientName());
                Assert.Equal("1001", info.GetPatientId());
                Assert.Equal("1.2.826.0.1.3680043.9.7001.1.1.1", info.GetUID());
                Assert.Equal("1.2.826.0.1.3680043.9.7001.1.1", info.GetSeriesUID());
                Assert.Equal("1.2.826.0.1.3680043.9.7001.1", info.GetStudyUID());
                Assert.Equal(new DateTime(2024, 1, 15), info.GetStudyDate());
                Assert.Equal(new DateTime(2024, 1, 15), info.GetContentDate());
                // Only the time of day is compared, so the date part of the returned value is not
                // checked.
                Assert.Equal(new TimeSpan(10, 15, 0), ((DateTime)info.GetStudyTime()).TimeOfDay);
                Assert.Equal(new DateTime(1960, 1, 1), info.GetPatientBirthDate());
                Assert.Equal(1, info.GetSeriesNumber());
                Assert.Equal(2, info.GetNumberOfFrames());
                Assert.Equal("US", info.GetModality());
                // IsImage and IsSR are compared with the numbers 1 and 0, not with booleans.
                Assert.Equal(1, info.IsImage());
                Assert.Equal(0, info.IsSR());
            }
            using (DicomFileInfo info = new DicomFileInfo(TestData.File("IMG2")))
            {
                Assert.Equal(new DateTime(2024, 1, 16), info.GetContentDate());
                Assert.Equal(new TimeSpan(11, 15, 0), ((DateTime)info.GetContentTime()).TimeOfDay);
            }
            using (DicomFileInfo info = new DicomFileInfo(TestData.File("ECHOSR")))
            {
                Assert.Equal(1, info.IsSR());
                Assert.Equal(0, info.IsImage());
            }

            // explicit VR with a private sequence as UN of undefined length, its item in implicit VR
            string path = Path.Combine(Path.GetTempPath(), "showcase-" + Guid.NewGuid().ToString("N"));
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                // These 128 zero bytes are the preamble that comes before the DICM marker.
                writer.Write(new byte[128]);
                writer.Write(Encoding.ASCII.GetBytes("DICM\u0002\0\u0010\0UI\u0014\01.2.840.10008.1.2.1\0"));
                writer.Write(new byte[] { 0x09, 0, 0x10, 0x10, (byte)'U', (byte)'N', 0, 0, 0xFF, 0xFF, 0xFF, 0xFF, 0xFE, 0xFF, 0x00, 0xE0, 0xFF, 0xFF, 0xFF, 0xFF });
                writer.Write(Encoding.ASCII.GetBytes("\t\0\u0011\u0010\u0004\0\0\0ACME"));
                writer.Write(new byte[] { 0xFE, 0xFF, 0x0D, 0xE0, 0, 0, 0, 0, 0xFE, 0xFF, 0xDD, 0xE0, 0, 0, 0, 0 });
                // The patient name comes after the sequence ends, so it is found only if the
                // reader steps over the undefined-length sequence and its item.
                writer.Write(Encoding.ASCII.GetBytes("\u0010\0\u0010\0PN\b\0DOE^JOHN"));
            }
            using (DicomFileInfo info = new DicomFileInfo(path))
            {
                Assert.Equal("DOE^JOHN", info.GetPatientName());
            }

            // a file read again hands on its new data set through the same pointer
            File.Copy(TestData.File("IMG1"), path, true);
            using (TDicomFile file = new TDicomFile(path))
            {
                // The returned pointer is discarded; only the pointer taken again after Read is
                // resolved below.
                file.GetDataSetPointer();
                File.Copy(TestData.File("IMG2"), path, true);
                file.Read();
                // The pointer is a GCHandle to a TDicomDataSet; its SOP Instance UID ends in .2
                // here, against .1 for IMG1 above, showing the data came from the second copy.
                Assert.Equal("1.2.826.0.1.3680043.9.7001.1.1.2", ((TDicomDataSet)GCHandle.FromIntPtr((IntPtr)file.GetDataSetPointer()).Target).GetString(0x0008, 0x0018));
            }
            File.Delete(path);
        }

        [Fact]
        public void AdultEchoReportLoadsWithItsContentTree()
        {
            using (StructuredReport sr = new StructuredReport(TestData.File("ECHOSR")))
            {
                Assert.True(sr.IsValid());
                Assert.False(sr.IsEmpty());
                Assert.Equal(StructuredReport.SRType.USAdultCardiacSR, sr.GetSRType());
                Assert.Equal("Adult Echocardiography Procedure Report", sr.GetSRDocumentTitle());
                Assert.Equal(new DateTime(2024, 1, 15, 10, 30, 0), sr.GetSRDateTime());
                Assert.Equal("COMPLETE", sr.GetCompletionFlag());
                Assert.Equal("UNVERIFIED", sr.GetVerificationFlag());
                Assert.Equal("1.2.826.0.1.3680043.9.7001.1.2.1", sr.GetSRUID());
                Assert.Equal("1.2.826.0.1.3680043.9.7001.1.2", sr.GetSeriesUID());
                Assert.Equal("1.2.826.0.1.3680043.9.7001.1", sr.GetStudyUID());
                // The IOD gives the name with a comma and space, unlike the caret-separated form
                // DicomFileInfo returned for IMG1.
                Assert.Equal("DOE, JOHN", sr.GetIOD().GetPatientName());
                Assert.Equal(3, sr.GetIOD().GetContentItemCount());

                SRContentItem finding = Root(sr, 0);
                Assert.IsType<SRContainerContentItem>(finding);
                Assert.Equal("SEPARATE", ((SRContainerContentItem)finding).GetContinuityOfContent());
                Assert.Equal("121070", finding.GetConceptNameCodedEntry().GetCodeValue());
                Assert.Equal(SRContentItem.SRRelationshipType.ContainsRelationship, finding.GetRelationshipType());

                // Assert.IsType checks the concrete item class and returns it typed, so its
                // specific getters can be called.
                SRCodedContentItem site = Assert.IsType<SRCodedContentItem>(Child(finding, 0));
                Assert.Equal("Left Ventricle", site.GetValue());
                Assert.Equal("T-32600", site.GetValueCodedEntry().GetCodeValue());
                Assert.Equal(SRContentItem.SRRelationshipType.HasConceptModRelationship, site.GetRelationshipType());

                SRContentItem group = Child(finding, 1);
                SRNumericContentItem lvidd = Assert.IsType<SRNumericContentItem>(Child(group, 1));
                // Numeric values come back as stored text, keeping all six decimals rather than a
                // parsed number.
                Assert.Equal("4.812345", lvidd.GetValue());
                Assert.Equal("cm", lvidd.GetUnits());
                Assert.Equal("Left Ventricle Internal End Diastolic Dimension", lvidd.GetConceptName());
                // A leading 1 is followed by the 1-based positions of the zero-based indexes 0, 1
                // and 1 used to reach this item, giving 1.1.2.2.
                Assert.Equal("1.1.2.2", lvidd.GetNodeNumber());
                Assert.Equal("Mean", Child(lvidd, 0).GetValue());
                Assert.Equal(SRContentItem.SRRelationshipType.HasAcqContextRelationship, Child(group, 0).GetRelationshipType());
            }
        }

        [Fact]
        public void VascularAndBasicTextReportsHaveTheirTypesAndValues()
        {
            using (StructuredReport sr = new StructuredReport(TestData.File("VASCSR")))
            {
                Assert.Equal(StructuredReport.SRType.USVascularSR, sr.GetSRType());
                SRContentItem finding = Root(sr, 0);
                Assert.Equal("Right", Child(finding, 1).GetValue());
                Assert.Equal("85.123456", Child(Child(finding, 2), 0).GetValue());
            }
            using (StructuredReport sr = new StructuredReport(TestData.File("TEXTSR")))
            {
                Assert.Equal(StructuredReport.SRType.BasicTextSR, sr.GetSRType());
                Assert.Equal("Diagnostic Imaging Report", sr.GetSRDocumentTitle());
                SRContentItem finding = Root(sr, 0);
                Assert.Equal("Normal carotid flow. No plaque seen.", Assert.IsType<SRTextContentItem>(Child(finding, 0)).GetValue());
                // Date, time and datetime items return their raw DICOM strings, not parsed values.
                Assert.Equal("20240220", Assert.IsType<SRDateContentItem>(Child(finding, 1)).GetValue());
                Assert.Equal("090000", Assert.IsType<SRTimeContentItem>(Child(finding, 2)).GetValue());
                Assert.Equal("20240220093000", Assert.IsType<SRDateTimeContentItem>(Child(finding, 3)).GetValue());
                SRContentItem observer = Assert.IsType<SRPnameContentItem>(Child(finding, 4));
                Assert.Equal("ROE^RICHARD", observer.GetValue());
                Assert.Equal(SRContentItem.SRRelationshipType.HasObsContextRelationship, observer.GetRelationshipType());
                Assert.Equal("Normal study", Root(sr, 1).GetValue());
            }
        }

        [Fact]
        public void AFileThatIsNotAnSRIsNotValid()
        {
            // An image file opens without throwing but gives an invalid, empty report of Unknown
            // type whose GetIOD is null, so callers must check IsValid or IsEmpty before walking
            // the tree.
            using (StructuredReport sr = new StructuredReport(TestData.File("IMG1")))
            {
                Assert.False(sr.IsValid());
                Assert.True(sr.IsEmpty());
                Assert.Equal(StructuredReport.SRType.Unknown, sr.GetSRType());
                Assert.Null(sr.GetIOD());
            }
        }

        [Fact]
        public void MeasurementsDifferingOnlyByMeanAreEqualExceptDerivation()
        {
            using (StructuredReport sr = new StructuredReport(TestData.File("ECHOSR")))
            {
                SRContentItem group = Child(Root(sr, 0), 1);
                SRContentItem plain = Child(group, 2);
                SRContentItem mean = Child(group, 1);
                SRContentItem systolic = Child(group, 3);
                bool currentHasModifier = false;

                // This call's result is ignored; it is made only for what it leaves in
                // currentHasModifier.
                plain.EqualExceptDerivation(null, ref currentHasModifier);
                Assert.True(mean.EqualExceptDerivation(plain, ref currentHasModifier));
                // Matching while ignoring the Mean derivation also leaves the flag set.
                Assert.True(currentHasModifier);

                systolic.EqualExceptDerivation(null, ref currentHasModifier);
                // The identical call gives false and then true, so each result depends on the flag
                // value left by the call before, not only on the two items.
                Assert.False(mean.EqualExceptDerivation(plain, ref currentHasModifier));
                Assert.True(mean.EqualExceptDerivation(plain, ref currentHasModifier));
                Assert.False(plain.EqualExceptDerivation(systolic, ref currentHasModifier));
            }
        }
    }
}
