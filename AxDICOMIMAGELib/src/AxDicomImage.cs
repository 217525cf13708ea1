/*
 * Wraps a COM ActiveX control for Windows Forms by deriving from AxHost and exposing a typed
 * managed surface over the control's _DDicomImage dispatch interface. The constructor passes the
 * class GUID to AxHost, which creates the COM object later and then calls AttachInterfaces to
 * store the interface in ocx, and CreateSink to connect the control's _DDicomImageEvents
 * connection point to a multicaster built around this wrapper. Once connected, each property and
 * method forwards straight to ocx and throws InvalidActiveXStateException while ocx is null. The
 * four stock ambient properties are the exception: they fall back to the inherited Control values
 * instead. Events live in private delegate fields and fire through internal Raise methods, which
 * this class never calls itself.
 */
namespace AxDICOMIMAGELib
{


    /// <summary>
    /// DesignTimeVisible puts the wrapper on the designer surface. DefaultEvent makes a designer
    /// double-click generate a RectanglesErased handler. The Clsid attribute must carry the same
    /// GUID as the string given to the base constructor, so that design-time tooling and runtime
    /// creation refer to the same COM class.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.ComponentModel.DefaultEvent("RectanglesErased")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{dec2dec4-5a20-11cf-be61-0080c72edd2d}")]
    public class AxDicomImage : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Typed interface of the live control, assigned only in AttachInterfaces. It is null until
        /// AxHost has created the control, and it stays null if the cast there throws. Each
        /// forwarding member tests it before use.
        /// </summary>
        private DICOMIMAGELib._DDicomImage ocx;

        /// <summary>
        /// Sink object handed to the connection point in CreateSink, built with a reference to this
        /// wrapper. Holding it in a field keeps it reachable from the wrapper for as long as the
        /// connection is in place.
        /// </summary>
        private AxDicomImageEventMulticaster eventMulticaster;

        /// <summary>
        /// Token for the event connection made in CreateSink, and the only handle DetachSink has
        /// for undoing it. If CreateSink threw before assigning it, it remains null, and the
        /// resulting exception in DetachSink is swallowed there.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        #region Event declarations

        /// <summary>
        /// Backing delegate for ClickEvent, combined and removed by the synchronized accessors
        /// below. It is null whenever no handler is attached, which is why RaiseOnClickEvent checks
        /// it first.
        /// </summary>
        private System.EventHandler _onClickEvent;
        
        /// <summary>
        /// Backing delegate for RectanglesErased; it holds every handler currently subscribed, or
        /// null when there are none.
        /// </summary>
        private _DDicomImageEvents_RectanglesErasedEventHandler _onRectanglesErasedEvent;
        
        /// <summary>
        /// Backing delegate for ContrastChanged, managed the same way as the other event fields.
        /// </summary>
        private _DDicomImageEvents_ContrastChangedEventHandler _onContrastChangedEvent;
        
        /// <summary>
        /// Backing delegate for MeasurementStudyTypeChanged, invoked only from
        /// RaiseOnMeasurementStudyTypeChanged.
        /// </summary>
        private _DDicomImageEvents_MeasurementStudyTypeChangedEventHandler _onMeasurementStudyTypeChangedEvent;
        #endregion

        /// <summary>
        /// The GUID string tells AxHost which COM class to instantiate. Creation does not happen in
        /// this constructor, so ocx is still null when it returns, and any non-stock member touched
        /// at that point throws.
        /// </summary>
        public AxDicomImage() : 
                base("dec2dec4-5a20-11cf-be61-0080c72edd2d")
        {
            // Registers AboutBox as the delegate AxHost uses for its About command. AboutBox
            // checks ocx, so using that command before the control exists raises
            // InvalidActiveXStateException rather than showing anything.
            SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
        }

        #region Properties

        /// <summary>
        /// Stock background colour at the standard OLE BackColor dispatch ID. ComAliasName records
        /// that the COM side carries it as a UInt32 OLE_COLOR. Hidden stops the designer from
        /// writing it into generated initialisation code, while Browsable still lists it in the
        /// property grid.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-501)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(true)]
        public override System.Drawing.Color BackColor
        {
            // Reads from the control only when ocx is set and AxHost's PropsValid reports the
            // control's properties as usable. In every other state, such as before creation, it
            // returns the inherited Control colour instead of throwing.
            get
            {
                if ((ocx != null) && PropsValid())
                {
                    // GetColorFromOleColor converts the control's OLE_COLOR number into a
                    // System.Drawing.Color.
                    return GetColorFromOleColor(ocx.BackColor);
                }
                return base.BackColor;
            }
            set
            {
                // The inherited value is updated first and unconditionally. A colour assigned
                // before the control exists is therefore kept by the wrapper, even though the
                // control itself is not told about it here.
                base.BackColor = value;
                // Unlike the getter, the setter does not consult PropsValid; it forwards whenever
                // ocx is non-null.
                if ((ocx != null))
                {
                    // GetOleColorFromColor turns the managed colour back into the OLE_COLOR number
                    // the control expects.
                    ocx.BackColor = GetOleColorFromColor(value);
                }
            }
        }

        /// <summary>
        /// Stock Enabled property at the standard OLE dispatch ID. It uses the same read fallback
        /// and write order as BackColor, but needs no conversion because both sides use bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-514)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(true)]
        public override bool Enabled
        {
            get
            {
                // Before the control is ready, the Windows Forms enabled state is reported instead
                // of the control's own flag.
                if ((ocx != null) && PropsValid())
                {
                    return ocx.Enabled;
                }
                return base.Enabled;
            }
            set
            {
                // Control.Enabled changes first, so the host-side enabled state is updated even
                // when ocx is null.
                base.Enabled = value;
                if ((ocx != null))
                {
                    ocx.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Stock Font property at the standard OLE dispatch ID. ComAliasName notes that the control
        /// stores it as stdole.StdFont, so values cross the COM boundary through AxHost's IFont
        /// conversion helpers rather than being passed directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [System.ComponentModel.Browsable(true)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.StdFont")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Font Font
        {
            get
            {
                // Same guard as the colour properties: the control's font is read only when ocx
                // exists and its properties are valid; otherwise the inherited font is returned.
                if ((ocx != null) && PropsValid())
                {
                    // GetFontFromIFont builds a managed Font from the OLE font object the control
                    // returns.
                    return ((System.Drawing.Font)(GetFontFromIFont(((object)(ocx.Font)))));
                }
                return base.Font;
            }
            set
            {
                // The wrapper's own Font is set before forwarding, so layout code that reads the
                // inherited font sees the new value even while ocx is null.
                base.Font = value;
                if ((ocx != null))
                {
                    // GetIFontFromFont produces an OLE font object, which is cast to
                    // stdole.StdFont to match the type of the control's Font property.
                    ocx.Font = ((stdole.StdFont)(GetIFontFromFont(value)));
                }
            }
        }

        /// <summary>
        /// Stock foreground colour at the standard OLE ForeColor dispatch ID, carried as a UInt32
        /// OLE_COLOR on the COM side. Reading and writing follow the same rules as BackColor.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-513)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Color ForeColor
        {
            get
            {
                if ((ocx != null) && PropsValid())
                {
                    // Converted from OLE_COLOR only when the control is present and its properties
                    // are valid.
                    return GetColorFromOleColor(ocx.ForeColor);
                }
                return base.ForeColor;
            }
            set
            {
                // The inherited colour is set regardless of whether the control exists.
                base.ForeColor = value;
                if ((ocx != null))
                {
                    ocx.ForeColor = GetOleColorFromColor(value);
                }
            }
        }

        /// <summary>
        /// String property at dispatch ID 1. From here on, no property has a base fallback: reading
        /// or writing one while ocx is null throws InvalidActiveXStateException. So callers must
        /// wait until the control has been created, for example after the form's handle exists.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string ImageLabel
        {
            get
            {
                // The exception names the property and whether a get or a set was attempted. This
                // gives a clearer failure than the NullReferenceException that dereferencing ocx
                // would produce.
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImageLabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The string returned by the control is handed back unchanged; the wrapper adds no
                // caching or formatting.
                return ocx.ImageLabel;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImageLabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ImageLabel = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 2. The managed side does no validation, so whatever
        /// text is assigned reaches the control exactly as given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string InstanceUID
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InstanceUID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.InstanceUID;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InstanceUID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.InstanceUID = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 3, with the same null-ocx guard on both accessors.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string ClassUID
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClassUID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ClassUID;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClassUID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ClassUID = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 4. The wrapper neither checks that the text is a path
        /// nor touches the file system; any such handling belongs to the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string PathName
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PathName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PathName;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PathName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PathName = value;
            }
        }

        /// <summary>
        /// Picture property at dispatch ID 5. ComAliasName shows that the control stores an OLE
        /// StdPicture, which is converted to and from System.Drawing.Image on each access.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.StdPicture")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Image Image
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Image", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // GetPictureFromIPicture builds a fresh managed Image from the control's OLE
                // picture on every read, so repeated reads do not return the same object.
                return ((System.Drawing.Image)(GetPictureFromIPicture(((object)(ocx.Image)))));
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Image", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // GetIPictureFromPicture wraps the managed image as an OLE picture; the cast to
                // stdole.StdPicture matches the control's property type.
                ocx.Image = ((stdole.StdPicture)(GetIPictureFromPicture(value)));
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 6. No lower or upper bound is applied here, so zero and
        /// negative values are forwarded as given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int NumUIDs
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumUIDs", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.NumUIDs;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumUIDs", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.NumUIDs = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 7. Nothing here compares it with NumUIDs or any other
        /// property; any range rule lies with the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int UIDIndex
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UIDIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.UIDIndex;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UIDIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.UIDIndex = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 8. Get and set both go straight to the control, so
        /// this wrapper imposes no link to UIDIndex.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string UIDAtIndex
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UIDAtIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.UIDAtIndex;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UIDAtIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.UIDAtIndex = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 9, guarded like every other non-stock member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string PatientName
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PatientName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PatientName;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PatientName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PatientName = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 10. The value is forwarded without trimming or length
        /// checks.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string PatientID
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PatientID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PatientID;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PatientID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PatientID = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 11.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string PatientUID
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PatientUID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PatientUID;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PatientUID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PatientUID = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 12. The wrapper assigns no meaning to particular values;
        /// the number read is whatever the control reports.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int IdleProcessStatus
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IdleProcessStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.IdleProcessStatus;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IdleProcessStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.IdleProcessStatus = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 13.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string SCPathName
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SCPathName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SCPathName;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SCPathName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SCPathName = value;
            }
        }

        /// <summary>
        /// Declared as short, matching the control's 16-bit type, so only values from -32768 to
        /// 32767 can be expressed. Dispatch ID 14.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short SCRows
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SCRows", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SCRows;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SCRows", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SCRows = value;
            }
        }

        /// <summary>
        /// Short passthrough at dispatch ID 15, with the same 16-bit range as SCRows.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short SCCols
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SCCols", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SCCols;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SCCols", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SCCols = value;
            }
        }

        /// <summary>
        /// Short passthrough at dispatch ID 16. Like the other short properties, a caller holding
        /// an int must narrow it before assigning.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short SCBitsPerPix
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SCBitsPerPix", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SCBitsPerPix;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SCBitsPerPix", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SCBitsPerPix = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 17.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string SCPhotoInterp
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SCPhotoInterp", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SCPhotoInterp;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SCPhotoInterp", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SCPhotoInterp = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 18.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string SCTransSyntax
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SCTransSyntax", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SCTransSyntax;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SCTransSyntax", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SCTransSyntax = value;
            }
        }

        /// <summary>
        /// Second picture property, at dispatch ID 19. Like Image, the control stores it as an OLE
        /// StdPicture, and each access converts through AxHost's picture helpers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.StdPicture")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Image IconImage
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IconImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Each read creates a new managed Image from the control's picture.
                return ((System.Drawing.Image)(GetPictureFromIPicture(((object)(ocx.IconImage)))));
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IconImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The managed image is wrapped as an OLE picture before being handed to the
                // control.
                ocx.IconImage = ((stdole.StdPicture)(GetIPictureFromPicture(value)));
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 22. The IDs in this class are not consecutive, and each
        /// must match the control's own dispatch ID for that member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IdleProcessEnable
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IdleProcessEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.IdleProcessEnable;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IdleProcessEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.IdleProcessEnable = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 23. The wrapper defines no allowed values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int SourceType
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SourceType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SourceType;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SourceType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SourceType = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 24.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsSelected
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsSelected", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.IsSelected;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsSelected", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.IsSelected = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 25.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string DefaultLabel
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DefaultLabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DefaultLabel;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DefaultLabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DefaultLabel = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 26. Nothing here limits the value to 0 through 100 or
        /// relates it to LowerPercent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int UpperPercent
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpperPercent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.UpperPercent;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpperPercent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.UpperPercent = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 27. The wrapper does not check its order against
        /// UpperPercent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int LowerPercent
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LowerPercent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LowerPercent;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LowerPercent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LowerPercent = value;
            }
        }

        /// <summary>
        /// Single-precision float at dispatch ID 28. A double must be narrowed to float before
        /// assignment, which can lose precision.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual float Gamma
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Gamma", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Gamma;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Gamma", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Gamma = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 29. Codes are forwarded unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int MappingMode
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MappingMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MappingMode;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MappingMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MappingMode = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 30. It is an int, not a managed colour or table object,
        /// so no conversion helper is involved.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int ColorTable
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ColorTable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ColorTable;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ColorTable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ColorTable = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 31.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string SeriesName
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SeriesName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SeriesName;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SeriesName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SeriesName = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 32.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string StudyName
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StudyName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.StudyName;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StudyName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.StudyName = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 33. No minimum is enforced here, so zero or negative
        /// counts reach the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int ImagesToWrite
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImagesToWrite", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ImagesToWrite;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImagesToWrite", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ImagesToWrite = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 34.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string MainDictionary
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MainDictionary", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MainDictionary;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MainDictionary", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MainDictionary = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 35.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string PrivateDictionary
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrivateDictionary", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PrivateDictionary;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrivateDictionary", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PrivateDictionary = value;
            }
        }

        /// <summary>
        /// Typed as string, not as a number, so text is forwarded as given and no numeric parsing
        /// happens in the wrapper. Dispatch ID 36.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string SeriesNumber
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SeriesNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SeriesNumber;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SeriesNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SeriesNumber = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 37.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int TabPreference
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TabPreference", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TabPreference;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TabPreference", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TabPreference = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 38.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string SeriesUID
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SeriesUID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SeriesUID;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SeriesUID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SeriesUID = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 39.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string StudyUID
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StudyUID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.StudyUID;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StudyUID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.StudyUID = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 40, unlike SeriesNumber, which is a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int ImageNumber
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImageNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ImageNumber;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImageNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ImageNumber = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 41.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string AccessionNumber
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AccessionNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AccessionNumber;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AccessionNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AccessionNumber = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 42. It is settable as well as readable here, with no
        /// extra logic on either side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool InPowerPoint
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InPowerPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.InPowerPoint;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InPowerPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.InPowerPoint = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 43.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool PowerPointEnabled
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PowerPointEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PowerPointEnabled;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PowerPointEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PowerPointEnabled = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 44. This is a plain int property on the control, not the
        /// wrapper's Windows Forms window or handle.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int Window
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Window", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Window;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Window", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Window = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 45.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int Level
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Level", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Level;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Level", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Level = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 46. The wrapper does not check it against the control's
        /// size or RightMargin.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int LeftMargin
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LeftMargin", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LeftMargin;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LeftMargin", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LeftMargin = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 47.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int RightMargin
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RightMargin", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.RightMargin;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RightMargin", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.RightMargin = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 48. Values go to the control unscaled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int DynamicFrameRatePC
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DynamicFrameRatePC", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DynamicFrameRatePC;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DynamicFrameRatePC", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DynamicFrameRatePC = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 49.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool BurnAnnotations
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BurnAnnotations", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BurnAnnotations;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BurnAnnotations", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BurnAnnotations = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 50. Nothing in the wrapper's save or clipboard methods
        /// reads this flag; any effect on them happens inside the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool EnableExport
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableExport", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EnableExport;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableExport", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EnableExport = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 51.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoPlayInPowerPoint
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoPlayInPowerPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AutoPlayInPowerPoint;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoPlayInPowerPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AutoPlayInPowerPoint = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 52.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool SynchronizeClip
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SynchronizeClip", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SynchronizeClip;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SynchronizeClip", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SynchronizeClip = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 53.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsStress
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsStress", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.IsStress;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsStress", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.IsStress = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 54.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int NumberOfViews
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfViews", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.NumberOfViews;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfViews", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.NumberOfViews = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 55.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int NumberOfStages
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfStages", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.NumberOfStages;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfStages", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.NumberOfStages = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 56. No comparison with NumberOfStages is made before
        /// forwarding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int StageNumber
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StageNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.StageNumber;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StageNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.StageNumber = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 57. It is not checked against NumberOfViews.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int ViewNumber
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ViewNumber;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ViewNumber = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 58.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string StageName
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StageName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.StageName;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StageName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.StageName = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 59.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string ViewName
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ViewName;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ViewName = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 60.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool DisplayWhileLoading
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayWhileLoading", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DisplayWhileLoading;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayWhileLoading", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DisplayWhileLoading = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 61.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowClipController
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowClipController", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowClipController;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowClipController", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowClipController = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 62. It is exposed with a setter as well, which forwards
        /// just like any other property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int NumberOfFrames
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfFrames", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.NumberOfFrames;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfFrames", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.NumberOfFrames = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 63. It is independent of the wrapper's Width and Size,
        /// which belong to the hosting control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int ImageWidth
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImageWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ImageWidth;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImageWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ImageWidth = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 64, likewise separate from the host control's Height.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int ImageHeight
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImageHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ImageHeight;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImageHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ImageHeight = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 65.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int CycleLength
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CycleLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CycleLength;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CycleLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CycleLength = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 66. Nothing here limits it to the range set by
        /// NumberOfFrames.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int CurrentFrame
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentFrame", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CurrentFrame;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentFrame", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CurrentFrame = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 67.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool DrawBorder
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DrawBorder;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawBorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DrawBorder = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 68.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool DrawLabel
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawLabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DrawLabel;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawLabel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DrawLabel = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 69.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ContrastIsGlobal
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ContrastIsGlobal", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ContrastIsGlobal;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ContrastIsGlobal", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ContrastIsGlobal = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 70.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string SpecialLayout
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SpecialLayout", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SpecialLayout;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SpecialLayout", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SpecialLayout = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 103. It follows a gap after 70, since the IDs mirror the
        /// control's dispatch table rather than a sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int NumberMeasurements
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberMeasurements", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.NumberMeasurements;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberMeasurements", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.NumberMeasurements = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 104.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool MeasurementsEnabled
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MeasurementsEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MeasurementsEnabled;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MeasurementsEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MeasurementsEnabled = value;
            }
        }

        /// <summary>
        /// String passthrough at dispatch ID 105.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string StudyID
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StudyID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.StudyID;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StudyID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.StudyID = value;
            }
        }

        /// <summary>
        /// Int passthrough at dispatch ID 108. Assigning it does not raise
        /// MeasurementStudyTypeChanged from the wrapper; that event fires only through
        /// RaiseOnMeasurementStudyTypeChanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int MeasurementStudyType
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MeasurementStudyType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MeasurementStudyType;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MeasurementStudyType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MeasurementStudyType = value;
            }
        }

        /// <summary>
        /// Bool passthrough at dispatch ID 109, the last property the wrapper exposes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool UseMM
        {
            get
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseMM", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.UseMM;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseMM", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.UseMM = value;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Named ClickEvent because Control already declares a Click event. It is backed by
        /// _onClickEvent and invoked only from RaiseOnClickEvent.
        /// </summary>
        public event System.EventHandler ClickEvent
        {
            // Synchronized makes the accessor lock on this instance. Concurrent add and remove
            // calls are therefore serialised, and none of them loses another's delegate
            // combination.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _onClickEvent += value;
            }
            // Remove takes the same instance lock as add. Removing a handler that was never added
            // leaves the field unchanged.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _onClickEvent -= value;
            }
        }

        /// <summary>
        /// The designer's default event, as set by DefaultEvent on the class. Its delegate and
        /// argument types come from the interop assembly.
        /// </summary>
        public event _DDicomImageEvents_RectanglesErasedEventHandler RectanglesErased
        {
            // Locked add, so subscriptions made from several threads combine safely.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _onRectanglesErasedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _onRectanglesErasedEvent -= value;
            }
        }

        /// <summary>
        /// Exposes the control's contrast event, backed by _onContrastChangedEvent.
        /// </summary>
        public event _DDicomImageEvents_ContrastChangedEventHandler ContrastChanged
        {
            // The same instance-level locking as the other event accessors.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _onContrastChangedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _onContrastChangedEvent -= value;
            }
        }

        /// <summary>
        /// Exposes the control's study-type event, backed by _onMeasurementStudyTypeChangedEvent.
        /// </summary>
        public event _DDicomImageEvents_MeasurementStudyTypeChangedEventHandler MeasurementStudyTypeChanged
        {
            // Locked add for the study-type handler list.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _onMeasurementStudyTypeChangedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _onMeasurementStudyTypeChangedEvent -= value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Forwards seven ints to the control and returns its int result unchanged. The wrapper
        /// gives the result no meaning, so callers interpret it by the control's own contract.
        /// </summary>
        public virtual int AddEraseRect(int left, int top, int right, int bottom, int color, int xMax, int yMax)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddEraseRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Starts at default(int), which is 0. It is then overwritten by the call below, so any
            // value returned, 0 included, comes from the control. If the call throws, the
            // exception propagates instead.
            int pRetVal = default(int);
            pRetVal = ocx.AddEraseRect(left, top, right, bottom, color, xMax, yMax);
            return pRetVal;
        }

        /// <summary>
        /// index is a short, matching the short count from EraseRectCount, whereas the annotation
        /// methods take an int index. Each ref argument passes the caller's variable in and
        /// receives whatever the control writes back.
        /// </summary>
        public virtual int GetEraseRect(short index, ref int left, ref int top, ref int right, ref int bottom, ref int color, ref int xMax, ref int yMax)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEraseRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = default(int);
            // After this returns, left through yMax in the caller hold the control's values, even
            // if the int result signals a failure.
            pRetVal = ocx.GetEraseRect(index, ref left, ref top, ref right, ref bottom, ref color, ref xMax, ref yMax);
            return pRetVal;
        }

        /// <summary>
        /// The path is forwarded as given, with no existence, extension or permission check. The
        /// int result is the control's.
        /// </summary>
        public virtual int SaveAsBitmap(string path)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveAsBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = default(int);
            pRetVal = ocx.SaveAsBitmap(path);
            return pRetVal;
        }

        /// <summary>
        /// Same shape as SaveAsBitmap: path in, control's int status out.
        /// </summary>
        public virtual int SaveAsAvi(string path)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveAsAvi", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = default(int);
            pRetVal = ocx.SaveAsAvi(path);
            return pRetVal;
        }

        /// <summary>
        /// Forwards the path unchanged and returns the control's int result.
        /// </summary>
        public virtual int SaveAsTiff(string path)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveAsTiff", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = default(int);
            pRetVal = ocx.SaveAsTiff(path);
            return pRetVal;
        }

        /// <summary>
        /// Forwards the path unchanged and returns the control's int result.
        /// </summary>
        public virtual int SaveAsJpeg(string path)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveAsJpeg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = default(int);
            pRetVal = ocx.SaveAsJpeg(path);
            return pRetVal;
        }

        /// <summary>
        /// Returns the control's bool. The wrapper does not touch the Windows Forms Clipboard class
        /// itself.
        /// </summary>
        public virtual bool BitmapToClipboard()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapToClipboard", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool pRetVal = default(bool);
            pRetVal = ocx.BitmapToClipboard();
            return pRetVal;
        }

        /// <summary>
        /// memToFree is passed by value. memUsed and maxMemNeeded are passed by reference, so their
        /// values go in and the control's values come back in the caller's variables.
        /// </summary>
        public virtual int FreeMemory(ref int memUsed, ref int maxMemNeeded, int memToFree)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FreeMemory", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = default(int);
            pRetVal = ocx.FreeMemory(ref memUsed, ref maxMemNeeded, memToFree);
            return pRetVal;
        }

        /// <summary>
        /// Void call: a flag value goes in, and the wrapper returns nothing to report success or
        /// failure.
        /// </summary>
        public virtual void SetMemoryUsage(int memUsageFlag)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMemoryUsage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetMemoryUsage(memUsageFlag);
        }

        /// <summary>
        /// Returns the control's int directly; no ratio is calculated in the wrapper.
        /// </summary>
        public virtual int GetAspectX()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAspectX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = default(int);
            pRetVal = ocx.GetAspectX();
            return pRetVal;
        }

        /// <summary>
        /// Counterpart of GetAspectX. Any ratio must be formed by the caller from the two ints.
        /// </summary>
        public virtual int GetAspectY()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAspectY", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = default(int);
            pRetVal = ocx.GetAspectY();
            return pRetVal;
        }

        /// <summary>
        /// Returns the control's string. It is a method call, not a cached property, so each call
        /// goes back to the control.
        /// </summary>
        public virtual string GetProcessFilePath()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetProcessFilePath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = default(string);
            pRetVal = ocx.GetProcessFilePath();
            return pRetVal;
        }

        /// <summary>
        /// Forwards strPath without checks. Together with GetProcessFilePath this forms a get/set
        /// pair implemented as two methods rather than a property.
        /// </summary>
        public virtual void SetProcessFilePath(string strPath)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetProcessFilePath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetProcessFilePath(strPath);
        }

        /// <summary>
        /// Returns a short, which limits the count it can report to 32767. Use it as the bound when
        /// looping over GetAnnotation or GetAnnotationText.
        /// </summary>
        public virtual short AnnotationCount()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AnnotationCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short pRetVal = default(short);
            pRetVal = ocx.AnnotationCount();
            return pRetVal;
        }

        /// <summary>
        /// Void call with no arguments and no result.
        /// </summary>
        public virtual void PressPlay()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PressPlay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.PressPlay();
        }

        /// <summary>
        /// Like SaveAsAvi, with an extra bool forwarded unchanged; returns the control's int.
        /// </summary>
        public virtual int SaveAsAviEx(string path, bool askForCodecs)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveAsAviEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = default(int);
            pRetVal = ocx.SaveAsAviEx(path, askForCodecs);
            return pRetVal;
        }

        /// <summary>
        /// The bool result is the control's. All nine ref arguments, type included, are filled from
        /// the control on return, so callers should inspect the result before relying on them.
        /// </summary>
        public virtual bool GetAnnotation(int index, ref int left, ref int top, ref int right, ref int bottom, ref int color, ref int xMax, ref int yMax, ref int type)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAnnotation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool pRetVal = default(bool);
            pRetVal = ocx.GetAnnotation(index, ref left, ref top, ref right, ref bottom, ref color, ref xMax, ref yMax, ref type);
            return pRetVal;
        }

        /// <summary>
        /// The numeric parameters follow the field order of the Win32 LOGFONT structure: five ints,
        /// then eight shorts. All of them are ref. The string result takes the place of the
        /// trailing string that SetAnnotationFont accepts as fontFaceName.
        /// </summary>
        public virtual string GetAnnotationFont(int index, ref int fontHeight, ref int fontWidth, ref int fontEscapement, ref int fontOrientation, ref int fontWeight, ref short fontItalic, ref short fontUnderline, ref short fontStrikeOut, ref short fontCharSet, ref short fontOutPrecision, ref short fontClipPrecision, ref short fontQuality, ref short fontPitchAndFamily)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAnnotationFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = default(string);
            // Each ref variable in the caller is overwritten with the control's value when the
            // call returns.
            pRetVal = ocx.GetAnnotationFont(index, ref fontHeight, ref fontWidth, ref fontEscapement, ref fontOrientation, ref fontWeight, ref fontItalic, ref fontUnderline, ref fontStrikeOut, ref fontCharSet, ref fontOutPrecision, ref fontClipPrecision, ref fontQuality, ref fontPitchAndFamily);
            return pRetVal;
        }

        /// <summary>
        /// Index is an int. The text comes back exactly as the control returns it.
        /// </summary>
        public virtual string GetAnnotationText(int index)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAnnotationText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string pRetVal = default(string);
            pRetVal = ocx.GetAnnotationText(index);
            return pRetVal;
        }

        /// <summary>
        /// Takes the same rectangle, colour and extent ints as AddEraseRect, plus a type. It
        /// returns the control's int result.
        /// </summary>
        public virtual int AddAnnotation(int left, int top, int right, int bottom, int color, int xMax, int yMax, int type)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddAnnotation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = default(int);
            pRetVal = ocx.AddAnnotation(left, top, right, bottom, color, xMax, yMax, type);
            return pRetVal;
        }

        /// <summary>
        /// Mirror of GetAnnotationFont, with all values passed by value and the final string given
        /// as fontFaceName. It returns the control's bool.
        /// </summary>
        public virtual bool SetAnnotationFont(int index, int fontHeight, int fontWidth, int fontEscapement, int fontOrientation, int fontWeight, short fontItalic, short fontUnderline, short fontStrikeOut, short fontCharSet, short fontOutPrecision, short fontClipPrecision, short fontQuality, short fontPitchAndFamily, string fontFaceName)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAnnotationFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool pRetVal = default(bool);
            pRetVal = ocx.SetAnnotationFont(index, fontHeight, fontWidth, fontEscapement, fontOrientation, fontWeight, fontItalic, fontUnderline, fontStrikeOut, fontCharSet, fontOutPrecision, fontClipPrecision, fontQuality, fontPitchAndFamily, fontFaceName);
            return pRetVal;
        }

        /// <summary>
        /// Sends text for the annotation at index and returns the control's bool. There is no index
        /// check here.
        /// </summary>
        public virtual bool SetAnnotationText(int index, string text)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAnnotationText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool pRetVal = default(bool);
            pRetVal = ocx.SetAnnotationText(index, text);
            return pRetVal;
        }

        /// <summary>
        /// Void call with no arguments and no result; any change it makes is visible only through
        /// the control's properties afterwards.
        /// </summary>
        public virtual void MakeAnonymous()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MakeAnonymous", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.MakeAnonymous();
        }

        /// <summary>
        /// Starts playback on the control; it returns nothing.
        /// </summary>
        public virtual void StartClip()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartClip", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.StartClip();
        }

        /// <summary>
        /// Pairs with StartClip. The wrapper keeps no playing state of its own, so calling it
        /// without a prior StartClip is simply forwarded.
        /// </summary>
        public virtual void StopClip()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopClip", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.StopClip();
        }

        /// <summary>
        /// The level is a short forwarded unchanged; the wrapper defines no valid levels.
        /// </summary>
        public virtual void DeIdentifyImage(short level)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeIdentifyImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.DeIdentifyImage(level);
        }

        /// <summary>
        /// Returns void, so the outcome is reported only through error. The caller's variable is
        /// also sent in, so it should be initialised, and it must be read after the call.
        /// </summary>
        public virtual void SaveAsFormat(string path, int format, ref int error)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveAsFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SaveAsFormat(path, format, ref error);
        }

        /// <summary>
        /// Also reachable through AxHost's About command via the delegate registered in the
        /// constructor. It throws while the control does not exist.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }

        /// <summary>
        /// The parameter name measurmentStudyType is kept as declared. label arrives as a ref
        /// string, so the caller's string variable is replaced with the control's text on return.
        /// </summary>
        public virtual bool GetMeasurement(int index, ref string label, ref int numberOfValues, ref int tool, ref int spatialFormat, ref int measurmentStudyType, ref int frame)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMeasurement", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool pRetVal = default(bool);
            // All six ref outputs, label included, hold the control's values after the call,
            // alongside the bool result.
            pRetVal = ocx.GetMeasurement(index, ref label, ref numberOfValues, ref tool, ref spatialFormat, ref measurmentStudyType, ref frame);
            return pRetVal;
        }

        /// <summary>
        /// measurementIndex and valueIndex go in by value. label, value and units come back as
        /// three ref strings, and the bool result is the control's.
        /// </summary>
        public virtual bool GetMeasurementValue(int measurementIndex, int valueIndex, ref string label, ref string value, ref string units)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMeasurementValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool pRetVal = default(bool);
            pRetVal = ocx.GetMeasurementValue(measurementIndex, valueIndex, ref label, ref value, ref units);
            return pRetVal;
        }

        /// <summary>
        /// No path is passed, unlike the other save methods; the int result comes straight from the
        /// control.
        /// </summary>
        public virtual int SaveAs()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveAs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = default(int);
            pRetVal = ocx.SaveAs();
            return pRetVal;
        }

        /// <summary>
        /// Returns the control's int, and the wrapper does no looping or scheduling around the
        /// call.
        /// </summary>
        public virtual int DoIdleProcess()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoIdleProcess", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int pRetVal = default(int);
            pRetVal = ocx.DoIdleProcess();
            return pRetVal;
        }

        /// <summary>
        /// Void counterpart of DoIdleProcess.
        /// </summary>
        public virtual void StopIdleProcess()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopIdleProcess", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.StopIdleProcess();
        }

        /// <summary>
        /// Void call; any dialog shown is the control's own, and the wrapper waits for the call to
        /// return.
        /// </summary>
        public virtual void DoEditDialog()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoEditDialog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.DoEditDialog();
        }

        /// <summary>
        /// A short count, the same type as GetEraseRect's index parameter.
        /// </summary>
        public virtual short EraseRectCount()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EraseRectCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short pRetVal = default(short);
            pRetVal = ocx.EraseRectCount();
            return pRetVal;
        }

        /// <summary>
        /// Void call; EraseRectCount reflects whatever state the control keeps afterwards.
        /// </summary>
        public virtual void ClearEraseRects()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearEraseRects", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ClearEraseRects();
        }
        #endregion

        /// <summary>
        /// AxHost calls this once the control exists to hook up events. Any failure here leaves the
        /// wrapper working for properties and methods, but with no events delivered.
        /// </summary>
        protected override void CreateSink()
        {
              // The empty catch swallows every exception, including a failure to find the
              // _DDicomImageEvents connection point. As a result, a broken event hookup shows up
              // only as handlers that never run.
              try 
                {
                    // The sink is built before the cookie because the cookie needs it as the
                    // object to advise.
                    this.eventMulticaster = new AxDicomImageEventMulticaster(this);
                    // ConnectionPointCookie looks up the control's connection point for the
                    // _DDicomImageEvents interface and registers the multicaster with it. The
                    // returned cookie is what DetachSink later disconnects.
                    this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DICOMIMAGELib._DDicomImageEvents));
                } 
                catch (System.Exception)
                {
                }
        }
        
        /// <summary>
        /// AxHost calls this to undo CreateSink. Every exception is swallowed, so a null cookie or
        /// a failed disconnect does not stop teardown.
        /// </summary>
        protected override void DetachSink()
        {
            try {
                // If CreateSink never assigned cookie, this dereference throws a
                // NullReferenceException, which the catch below discards.
                this.cookie.Disconnect();
            } 
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// AxHost calls this after creating the COM object to let the wrapper obtain typed
        /// interfaces.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try {
                // GetOcx returns the underlying COM object, and the cast selects the _DDicomImage
                // interface. If the cast throws, the exception is swallowed and ocx stays null, so
                // every non-stock member afterwards throws InvalidActiveXStateException.
                this.ocx = ((DICOMIMAGELib._DDicomImage)(this.GetOcx()));
            } catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can fire the event. The sender is passed through
        /// unchanged rather than replaced with this wrapper.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, System.EventArgs e)
        {
            // Skips the call when no handler is attached, since invoking a null delegate would
            // throw.
            if ((this._onClickEvent != null)) {
                this._onClickEvent(sender, e);
            }
        }
        /// <summary>
        /// Forwards the sender and the interop event-argument object unchanged to the
        /// RectanglesErased subscribers.
        /// </summary>
        internal void RaiseOnRectanglesErased(object sender, _DDicomImageEvents_RectanglesErasedEvent e)
        {
            // No handlers means nothing happens; the arguments are then discarded.
            if ((this._onRectanglesErasedEvent != null)) {
                this._onRectanglesErasedEvent(sender, e);
            }
        }
        /// <summary>
        /// Delivers ContrastChanged to every subscriber in the order they were added, passing
        /// sender and arguments through.
        /// </summary>
        internal void RaiseOnContrastChanged(object sender, _DDicomImageEvents_ContrastChangedEvent e)
        {
            // The null check guards the case where nobody subscribed to ContrastChanged.
            if ((this._onContrastChangedEvent != null)) {
                this._onContrastChangedEvent(sender, e);
            }
        }
        /// <summary>
        /// Delivers MeasurementStudyTypeChanged. If a handler throws, the exception propagates to
        /// whoever called this method, and later handlers in the list do not run.
        /// </summary>
        internal void RaiseOnMeasurementStudyTypeChanged(object sender, _DDicomImageEvents_MeasurementStudyTypeChangedEvent e)
        {
            // The same null guard as the other Raise methods.
            if ((this._onMeasurementStudyTypeChangedEvent != null)) {
                this._onMeasurementStudyTypeChangedEvent(sender, e);
            }
        }
    }
}
