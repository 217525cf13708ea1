/*
 * Declares the image control's properties as .NET accessors. Each property pairs a getter and a
 * setter marked InternalCall, so neither has a C# body and the runtime supplies both. Late-bound
 * callers reach a member by its DispId, so each number must stay as written and match the
 * hexadecimal number on the same property in DicomImageClass: Window is 44 here and 0x2c there. In
 * this declaration the custom numbers run 1 to 70 with 20 and 21 skipped, then 103 to 109 with 106
 * and 107 skipped. Four stock properties use negative numbers.
 */
namespace DICOMIMAGELib {
    
    
    /// <summary>
    /// Properties of the dispatch interface for DicomImage Control
    /// </summary>
    public partial interface _DDicomImage {        
        /// <summary>
        /// BackColor Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-501)]
        uint BackColor {
            // -501 is the OLE stock BackColor number, which containers use to find the background
            // colour; the uint holds an OLE_COLOR laid out as 0x00BBGGRR, so pure red is
            // 0x000000FF.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Both accessors carry InternalCall, so the runtime supplies them; the same attribute
            // pair repeats on every property declared here, and a value assigned reaches the
            // object with no .NET-side check.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// Enabled Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-514)]
        bool Enabled {
            // -514 is the stock Enabled number; under default COM interop marshaling the bool
            // travels as a VARIANT_BOOL, where true is -1 and false is 0.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// Font Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        stdole.StdFont Font {
            // -512 is the stock Font number; the value is an OLE Automation StdFont object, not a
            // System.Drawing.Font, so the two kinds are not interchangeable.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Assigning needs a StdFont instance; a WinForms font has to be converted before it
            // can be set here.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// ForeColor Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-513)]
        uint ForeColor {
            // -513 is the stock ForeColor number; it uses the same uint OLE_COLOR layout as
            // BackColor.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // In that layout an assigned 0x00FF0000 is pure blue, not red, because the low byte
            // holds red.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// ImageLabel Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string ImageLabel {
            // Dispatch number 1 is the first custom member; custom numbers are positive and stock
            // ones negative, so the two ranges cannot collide.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// InstanceUID Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string InstanceUID {
            // Number 2; under default interop marshaling, string properties cross to COM as BSTRs.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// ClassUID Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string ClassUID {
            // Number 3, also 3 in DicomImageClass; decimal and hexadecimal forms read the same up
            // to 9 and only start to differ at 10.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// PathName Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        string PathName {
            // Number 4, a string like the three before it; a late-bound caller reaches it by that
            // number, not by its place in this list.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// Image Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        stdole.StdPicture Image {
            // Number 5 holds an OLE Automation StdPicture, the same type IconImage uses at 19.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// NumUIDs Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int NumUIDs {
            // Number 6; an int spans -2147483648 to 2147483647, and this declaration enforces no
            // narrower range.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// UIDIndex Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int UIDIndex {
            // Number 7, consecutive with NumUIDs at 6 and UIDAtIndex at 8; because both accessors
            // are declared, callers may assign it as well as read it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// UIDAtIndex Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        string UIDAtIndex {
            // Number 8; it takes no parameter, so its accessor pair has the same shape as every
            // other string property here.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// PatientName Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        string PatientName {
            // Number 9, the last single-digit number; from 10 on, the hexadecimal forms in
            // DicomImageClass look different from these decimal ones.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// PatientID Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string PatientID {
            // Number 10 appears as 0xa in DicomImageClass; both denote the same dispatch
            // identifier.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// PatientUID Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        string PatientUID {
            // Number 11, 0xb in DicomImageClass; a string exchanged as a BSTR like PatientID.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// IdleProcessStatus Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        int IdleProcessStatus {
            // Number 12 (0xc); an int whose accepted values this declaration does not constrain.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// SCPathName Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        string SCPathName {
            // Number 13 (0xd) starts a run of six SC-prefixed members numbered 13 to 18.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// SCRows Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        short SCRows {
            // Number 14 (0xe) is a short, a 16-bit value, so it cannot hold more than 32767.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // An int must be cast to short before assigning; in an unchecked context (short)40000
            // wraps to 40000 minus 65536, which is -25536.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// SCCols Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        short SCCols {
            // Number 15 (0xf) is also a short, with the same 32767 ceiling as SCRows.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// SCBitsPerPix Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        short SCBitsPerPix {
            // Number 16 (0x10) is a short as well, so SCRows, SCCols and SCBitsPerPix share one
            // 16-bit type.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// SCPhotoInterp Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        string SCPhotoInterp {
            // Number 17 (0x11) is a string, unlike the three short members just above it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// SCTransSyntax Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        string SCTransSyntax {
            // Number 18 (0x12) closes the SC run; a string exchanged as a BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// IconImage Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        stdole.StdPicture IconImage {
            // Number 19 (0x13) returns a StdPicture like Image at 5; the next number used is 22,
            // so 20 and 21 are unassigned in this sequence.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// IdleProcessEnable Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        bool IdleProcessEnable {
            // Number 22 (0x16) resumes after the gap; a bool sent as a VARIANT_BOOL, paired by
            // name with IdleProcessStatus at 12.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// SourceType Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        int SourceType {
            // Number 23 (0x17); an int whose individual values are not listed in this declaration.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// IsSelected Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        bool IsSelected {
            // Number 24 (0x18); a bool that is -1 for true and 0 for false on the COM side.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// DefaultLabel Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        string DefaultLabel {
            // Number 25 (0x19); a string with its own number, distinct from ImageLabel at 1.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// UpperPercent Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        int UpperPercent {
            // Number 26 (0x1a); an int, with no bound of 0 to 100 enforced by the declaration.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// LowerPercent Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        int LowerPercent {
            // Number 27 (0x1b), paired with UpperPercent at 26; nothing in the interface requires
            // this value to stay below that one.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// Gamma Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        float Gamma {
            // Number 28 (0x1c) is a 4-byte float, while the ContrastChanged callback in
            // AxDicomImageEventMulticaster delivers gamma as a double.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Assigning a double needs an explicit (float) cast, which keeps about seven
            // significant digits: 1.23456789 becomes about 1.2345679.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// MappingMode Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        int MappingMode {
            // Number 29 (0x1d); one 32-bit int read and written through the paired accessors.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// ColorTable Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        int ColorTable {
            // Number 30 (0x1e) is a signed int rather than a uint like BackColor and ForeColor, so
            // it does not use the OLE_COLOR layout.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// SeriesName Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        string SeriesName {
            // Number 31 (0x1f); a string, a separate member from SeriesNumber at 36 and SeriesUID
            // at 38.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// StudyName Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        string StudyName {
            // Number 32 (0x20); a string, separate from StudyUID at 39 and StudyID at 105.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// ImagesToWrite Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        int ImagesToWrite {
            // Number 33 (0x21); a signed int, so the type allows negative values as well as
            // positive ones.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// MainDictionary Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        string MainDictionary {
            // Number 34 (0x22); a string, paired by name with PrivateDictionary at 35.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// PrivateDictionary Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        string PrivateDictionary {
            // Number 35 (0x23); also a string, so both dictionary members cross to COM as BSTRs.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// SeriesNumber Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        string SeriesNumber {
            // Number 36 (0x24) is a string, not an int, so a value such as "007" keeps its leading
            // zeros, whereas the numeric ImageNumber at 40 would not.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// TabPreference Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        int TabPreference {
            // Number 37 (0x25); an int that callers can both read and write, like every property
            // declared here.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// SeriesUID Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        string SeriesUID {
            // Number 38 (0x26); a string, like the other UID members at 2, 3, 8, 11 and 39.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// StudyUID Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        string StudyUID {
            // Number 39 (0x27); a string next to SeriesUID at 38.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// ImageNumber Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        int ImageNumber {
            // Number 40 (0x28) is an int, unlike the string SeriesNumber at 36, so it cannot carry
            // text or leading zeros.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// AccessionNumber Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        string AccessionNumber {
            // Number 41 (0x29) is a string, so it can hold letters as well as digits.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// InPowerPoint Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        bool InPowerPoint {
            // Number 42 (0x2a); a bool grouped by name with PowerPointEnabled at 43 and
            // AutoPlayInPowerPoint at 51.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// PowerPointEnabled Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        bool PowerPointEnabled {
            // Number 43 (0x2b); a bool separate from InPowerPoint, so each one can be set
            // independently.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// Window Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        int Window {
            // Number 44 (0x2c); an int, the same type as the window argument of the
            // ContrastChanged callback in AxDicomImageEventMulticaster.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// Level Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        int Level {
            // Number 45 (0x2d); an int matching the level argument of that same callback, so a
            // value copies across without conversion.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// LeftMargin Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        int LeftMargin {
            // Number 46 (0x2e); an int, with RightMargin at 47 as its counterpart.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// RightMargin Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        int RightMargin {
            // Number 47 (0x2f); nothing in the declaration ties its value to LeftMargin.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// DynamicFrameRatePC Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        int DynamicFrameRatePC {
            // Number 48 (0x30); an int, so a fractional value such as 12.5 must become a whole
            // number before it is assigned.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// BurnAnnotations Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        bool BurnAnnotations {
            // Number 49 (0x31); a bool sent as a VARIANT_BOOL.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// EnableExport Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        bool EnableExport {
            // Number 50 is written 0x32 in DicomImageClass, since 3 times 16 plus 2 is 50.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// AutoPlayInPowerPoint Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        bool AutoPlayInPowerPoint {
            // Number 51 (0x33); a bool, the third member named for PowerPoint.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// SynchronizeClip Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        bool SynchronizeClip {
            // Number 52 (0x34); a bool, grouped by name with ShowClipController at 61.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// IsStress Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        bool IsStress {
            // Number 53 (0x35); a bool followed by six view and stage members numbered 54 to 59.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// NumberOfViews Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        int NumberOfViews {
            // Number 54 (0x36); an int, with ViewNumber at 57 and ViewName at 59 as the other view
            // members.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// NumberOfStages Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        int NumberOfStages {
            // Number 55 (0x37); an int, with StageNumber at 56 and StageName at 58 as the other
            // stage members.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// StageNumber Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        int StageNumber {
            // Number 56 (0x38); the interface does not bound it by NumberOfStages.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// ViewNumber Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        int ViewNumber {
            // Number 57 (0x39); likewise not bounded by NumberOfViews at this level.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// StageName Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        string StageName {
            // Number 58 (0x3a); a string exchanged as a BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// ViewName Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        string ViewName {
            // Number 59 (0x3b), the last of the view and stage block; a string.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// DisplayWhileLoading Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        bool DisplayWhileLoading {
            // Number 60 (0x3c); a bool sent as a VARIANT_BOOL.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// ShowClipController Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        bool ShowClipController {
            // Number 61 (0x3d); a bool.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// NumberOfFrames Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        int NumberOfFrames {
            // Number 62 (0x3e); an int, paired by name with CurrentFrame at 66.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// ImageWidth Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        int ImageWidth {
            // Number 63 (0x3f) is an int, wider than the short SCCols at 15, so it can exceed
            // 32767.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// ImageHeight Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        int ImageHeight {
            // Number 64 (0x40); an int, likewise wider than the short SCRows at 14.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// CycleLength Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        int CycleLength {
            // Number 65 (0x41); a plain 32-bit int.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// CurrentFrame Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        int CurrentFrame {
            // Number 66 (0x42); the declaration does not tie it to NumberOfFrames, so no range
            // check happens on the .NET side.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// DrawBorder Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        bool DrawBorder {
            // Number 67 (0x43); a bool next to DrawLabel at 68.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// DrawLabel Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        bool DrawLabel {
            // Number 68 (0x44); a bool.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// ContrastIsGlobal Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        bool ContrastIsGlobal {
            // Number 69 (0x45); a bool.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// SpecialLayout Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        string SpecialLayout {
            // Number 70 (0x46) ends the low block; the next member jumps to 103, so 71 through 102
            // are unused in this sequence.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// NumberMeasurements Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        int NumberMeasurements {
            // Number 103 opens the high block and is written 0x67 in DicomImageClass, since 6
            // times 16 plus 7 is 103.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// MeasurementsEnabled Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        bool MeasurementsEnabled {
            // Number 104 (0x68); a bool.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// StudyID Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        string StudyID {
            // Number 105 (0x69); a string, separate from StudyUID at 39 and StudyName at 32.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// MeasurementStudyType Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        int MeasurementStudyType {
            // Number 108 (0x6c) follows 105, which leaves 106 and 107 unused; its int type matches
            // the value that the MeasurementStudyTypeChanged callback passes.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }        
        /// <summary>
        /// UseMM Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        bool UseMM {
            // Number 109 (0x6d) is the highest dispatch number declared here; a bool sent as a
            // VARIANT_BOOL.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
}
