/*
 * Gives the DicomImage COM object a .NET class surface. Each property is virtual extern with
 * InternalCall accessors, so none has a C# body and the runtime supplies every get and set.
 * DicomImage names this class as its CoClass, so creating that interface with new yields an
 * instance of this class. Each property carries the same dispatch number as its namesake in
 * _DDicomImage, written here in hexadecimal: for Window, 0x2c is 44. The four events likewise get
 * their add and remove from the runtime.
 */
namespace DICOMIMAGELib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial class DicomImageClass
    {
        /// <summary>
        /// -501 is the OLE stock BackColor number, the same as in _DDicomImage. The negative stock
        /// numbers stay in decimal even though the rest of this class writes its numbers in
        /// hexadecimal.
        /// </summary>
        [DispId(-501)]
        public virtual extern uint BackColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// -514 is the stock Enabled number; as with every member here, there is no C# body to
        /// edit, because extern plus InternalCall hands both accessors to the runtime.
        /// </summary>
        [DispId(-514)]
        public virtual extern bool Enabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// -512 is the stock Font number; the value is an OLE Automation StdFont rather than a
        /// System.Drawing.Font, so WinForms drawing code has to convert it first.
        /// </summary>
        [DispId(-512)]
        public virtual extern stdole.StdFont Font { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// -513 is the stock ForeColor number; like BackColor it is a uint OLE_COLOR laid out as
        /// 0x00BBGGRR, so 0x000000FF is pure red.
        /// </summary>
        [DispId(-513)]
        public virtual extern uint ForeColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Custom numbers begin at 1, and each one equals the decimal number on the same property
        /// in _DDicomImage, so the two declarations can be checked against each other line by line.
        /// </summary>
        [DispId(1)]
        public virtual extern string ImageLabel { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        public virtual extern string InstanceUID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        public virtual extern string ClassUID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        public virtual extern string PathName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(5)]
        public virtual extern stdole.StdPicture Image { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)]
        public virtual extern int NumUIDs { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(7)]
        public virtual extern int UIDIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(8)]
        public virtual extern string UIDAtIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(9)]
        public virtual extern string PatientName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0xa is 10, PatientID's number in _DDicomImage; from here on the two declarations differ
        /// only in notation, hexadecimal here and decimal there.
        /// </summary>
        [DispId(0xa)]
        public virtual extern string PatientID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0xb)]
        public virtual extern string PatientUID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0xc)]
        public virtual extern int IdleProcessStatus { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0xd)]
        public virtual extern string SCPathName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0xe is 14; SCRows is short in both declarations, so both agree on a 16-bit value whose
        /// top is 32767.
        /// </summary>
        [DispId(0xe)]
        public virtual extern short SCRows { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0xf)]
        public virtual extern short SCCols { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x10 is 16, not 10: misreading it as decimal would give SCBitsPerPix the number that
        /// belongs to PatientID.
        /// </summary>
        [DispId(0x10)]
        public virtual extern short SCBitsPerPix { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x11)]
        public virtual extern string SCPhotoInterp { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x12)]
        public virtual extern string SCTransSyntax { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x13 is 19, and the next number used is 0x16, which is 22, so 0x14 and 0x15 are skipped
        /// here just as 20 and 21 are in _DDicomImage.
        /// </summary>
        [DispId(0x13)]
        public virtual extern stdole.StdPicture IconImage { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x16 resumes the sequence after that gap; IdleProcessEnable is a bool here as in the
        /// interface.
        /// </summary>
        [DispId(0x16)]
        public virtual extern bool IdleProcessEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x17)]
        public virtual extern int SourceType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x18)]
        public virtual extern bool IsSelected { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x19)]
        public virtual extern string DefaultLabel { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x1a)]
        public virtual extern int UpperPercent { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x1b)]
        public virtual extern int LowerPercent { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x1c is 28; Gamma is a 4-byte float, while the ContrastChanged callback receives gamma
        /// as a double, so moving that value into this property needs a narrowing (float) cast.
        /// </summary>
        [DispId(0x1c)]
        public virtual extern float Gamma { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x1d)]
        public virtual extern int MappingMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x1e is 30; ColorTable is a signed int, not a uint OLE_COLOR like the stock colors, so
        /// it does not share their encoding.
        /// </summary>
        [DispId(0x1e)]
        public virtual extern int ColorTable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x1f)]
        public virtual extern string SeriesName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x20)]
        public virtual extern string StudyName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x21)]
        public virtual extern int ImagesToWrite { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x22)]
        public virtual extern string MainDictionary { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x23)]
        public virtual extern string PrivateDictionary { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x24 is 36; SeriesNumber is a string, so a value such as "007" keeps its leading zeros,
        /// unlike the int ImageNumber at 0x28.
        /// </summary>
        [DispId(0x24)]
        public virtual extern string SeriesNumber { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x25)]
        public virtual extern int TabPreference { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x26)]
        public virtual extern string SeriesUID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x27)]
        public virtual extern string StudyUID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x28)]
        public virtual extern int ImageNumber { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x29)]
        public virtual extern string AccessionNumber { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x2a)]
        public virtual extern bool InPowerPoint { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x2b)]
        public virtual extern bool PowerPointEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x2c is 44; Window, and Level at 0x2d, are ints, the same types the ContrastChanged
        /// callback passes for window and level, so those values copy across without conversion.
        /// </summary>
        [DispId(0x2c)]
        public virtual extern int Window { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x2d)]
        public virtual extern int Level { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x2e)]
        public virtual extern int LeftMargin { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x2f)]
        public virtual extern int RightMargin { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x30 is 3 times 16 plus 0, which is 48.
        /// </summary>
        [DispId(0x30)]
        public virtual extern int DynamicFrameRatePC { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x31)]
        public virtual extern bool BurnAnnotations { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x32)]
        public virtual extern bool EnableExport { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x33)]
        public virtual extern bool AutoPlayInPowerPoint { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x34)]
        public virtual extern bool SynchronizeClip { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x35 is 53; the six numbers after it, 0x36 through 0x3b, hold the view and stage
        /// members.
        /// </summary>
        [DispId(0x35)]
        public virtual extern bool IsStress { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x36)]
        public virtual extern int NumberOfViews { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x37)]
        public virtual extern int NumberOfStages { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x38)]
        public virtual extern int StageNumber { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x39)]
        public virtual extern int ViewNumber { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x3a)]
        public virtual extern string StageName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x3b)]
        public virtual extern string ViewName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x3c)]
        public virtual extern bool DisplayWhileLoading { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x3d)]
        public virtual extern bool ShowClipController { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x3e is 62 for NumberOfFrames; CurrentFrame follows at 0x42, which is 66, and nothing
        /// here ties one value to the other.
        /// </summary>
        [DispId(0x3e)]
        public virtual extern int NumberOfFrames { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x3f and 0x40 are 63 and 64; ImageWidth and ImageHeight are int, wider than the short
        /// SCCols and SCRows, so they can exceed 32767.
        /// </summary>
        [DispId(0x3f)]
        public virtual extern int ImageWidth { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x40)]
        public virtual extern int ImageHeight { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x41)]
        public virtual extern int CycleLength { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x42)]
        public virtual extern int CurrentFrame { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x43)]
        public virtual extern bool DrawBorder { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x44)]
        public virtual extern bool DrawLabel { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x45)]
        public virtual extern bool ContrastIsGlobal { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x46 is 70, the last number of the low block.
        /// </summary>
        [DispId(0x46)]
        public virtual extern string SpecialLayout { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x67 is 103; no number from 0x47 through 0x66 is used, the same gap of 71 to 102 that
        /// _DDicomImage shows.
        /// </summary>
        [DispId(0x67)]
        public virtual extern int NumberMeasurements { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x68)]
        public virtual extern bool MeasurementsEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x69)]
        public virtual extern string StudyID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x6c is 108; 0x6a and 0x6b, which are 106 and 107, are skipped. The int type matches the
        /// newMeasurementStudyType argument that the multicaster receives.
        /// </summary>
        [DispId(0x6c)]
        public virtual extern int MeasurementStudyType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// 0x6d is 109, the highest dispatch number in this class.
        /// </summary>
        [DispId(0x6d)]
        public virtual extern bool UseMM { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Events are virtual extern as well, so the runtime supplies add and remove and there is
        /// no delegate field in C#. Click shares its name with the multicaster's parameterless
        /// callback.
        /// </summary>
        public virtual extern event _DDicomImageEvents_ClickEventHandler Click;
        /// <summary>
        /// Shares its name with the callback that the multicaster wraps, together with its short
        /// count, in a _DDicomImageEvents_RectanglesErasedEvent.
        /// </summary>
        public virtual extern event _DDicomImageEvents_RectanglesErasedEventHandler RectanglesErased;
        /// <summary>
        /// Shares its name with the callback carrying int window, int level and double gamma.
        /// </summary>
        public virtual extern event _DDicomImageEvents_ContrastChangedEventHandler ContrastChanged;
        /// <summary>
        /// Shares its name with the callback carrying a single int.
        /// </summary>
        public virtual extern event _DDicomImageEvents_MeasurementStudyTypeChangedEventHandler MeasurementStudyTypeChanged;
    }
}
