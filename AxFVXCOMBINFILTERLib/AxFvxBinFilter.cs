/*
 * Wraps a COM ActiveX control as a Windows Forms control, so managed code can read and set its
 * area and color values and call its image operations. AxHost creates the COM object from the
 * class id passed to the base constructor. It then calls AttachInterfaces, which stores the
 * object's IFvxBinFilter2 interface in the ocx field. CreateSink then connects an event sink
 * through a connection point, and DetachSink disconnects it when the control is torn down. Every
 * public property and method checks that ocx is set and then forwards the call unchanged, so none
 * of them work until the control has been created.
 */
namespace AxFVXCOMBINFILTERLib {
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Support for binding events from the ActiveX control to a sink on the client.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxFvxBinFilterEventMulticaster : FVXCOMBINFILTERLib._IFvxBinFilterEvents {
    
        /// <summary>
        /// Back reference to the wrapper that created this sink; it is set once by the constructor
        /// and is not changed afterwards.
        /// </summary>
        private AxFvxBinFilter parent;
    
        /// <summary>
        /// Built by CreateSink with the wrapper itself as parent, just before the sink is
        /// registered with the control's connection point.
        /// </summary>
        public AxFvxBinFilterEventMulticaster(AxFvxBinFilter parent) {
            this.parent = parent;
        }
    }
    /// <summary>
    /// Designer-visible so the wrapper can be placed on a form; the class id in the attribute
    /// matches the one given to the AxHost base constructor.
    /// </summary>
    [DesignTimeVisible(true)]
    [ClsidAttribute("{53e794ee-7535-11d5-8e38-00024404787b}")]
    public class AxFvxBinFilter : AxHost {

        /// <summary>
        /// COM interface of the live control, filled by AttachInterfaces. It is null before the
        /// control is created or if the cast to IFvxBinFilter2 failed, and then every member below
        /// throws.
        /// </summary>
        private FVXCOMBINFILTERLib.IFvxBinFilter2 ocx;
    
        /// <summary>
        /// Sink object handed to the connection point; the field keeps it referenced for as long as
        /// the connection lasts.
        /// </summary>
        private AxFvxBinFilterEventMulticaster eventMulticaster;
    
        /// <summary>
        /// Handle to the connection made in CreateSink; DetachSink uses it to disconnect.
        /// </summary>
        private ConnectionPointCookie cookie;

        /// <summary>
        /// The string is the control's class id without braces; AxHost uses it to create the COM
        /// object when the control is created.
        /// </summary>
        public AxFvxBinFilter() : 
                base("53e794ee-7535-11d5-8e38-00024404787b") {
        }

        /// <summary>
        /// Hidden from designer serialization, so a value set in the designer is not written into
        /// generated code. These area values have to be set at run time, once the control exists.
        /// Reads and writes go straight to the COM property.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int InpArea_SX {
            get {
                // Guard shared by every member. With no attached COM object, the call fails with
                // an InvalidActiveXStateException that names the member and says whether it was a
                // get, a set or a method call, rather than with a NullReferenceException.
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("InpArea_SX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.InpArea_SX;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("InpArea_SX", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.InpArea_SX = value;
            }
        }

        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int InpArea_SY {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("InpArea_SY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.InpArea_SY;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("InpArea_SY", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.InpArea_SY = value;
            }
        }

        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int InpArea_EX {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("InpArea_EX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.InpArea_EX;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("InpArea_EX", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.InpArea_EX = value;
            }
        }

        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int InpArea_EY {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("InpArea_EY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.InpArea_EY;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("InpArea_EY", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.InpArea_EY = value;
            }
        }

        /// <summary>
        /// Takes and returns the library's COLOR_TYPE enumeration unchanged; like the area
        /// properties, it is not serialized by the designer.
        /// </summary>
        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual FVXCOMBINFILTERLib.COLOR_TYPE Color {
            get {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Color;
            }
            set {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Color = value;
            }
        }

        /// <summary>
        /// The value comes back through the out parameter of the COM call; when ocx is null, the
        /// exception is thrown before errRep is assigned.
        /// </summary>
        public virtual void GetErrReport(out int errRep) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetErrReport", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetErrReport(out errRep);
        }

        /// <summary>
        /// The argument is passed as object and handed to the COM method as is; the wrapper does no
        /// type check, so any mismatch surfaces from the COM call.
        /// </summary>
        public virtual void SetInspectArea(object pIData) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetInspectArea", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetInspectArea(pIData);
        }

        /// <summary>
        /// Returns nothing itself, so any result can reach the caller only through the object
        /// passed in.
        /// </summary>
        public virtual void GetInspectArea(object pIData) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetInspectArea", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetInspectArea(pIData);
        }

        /// <summary>
        /// Source and destination images are passed through in that order; the wrapper neither
        /// checks them nor creates the destination.
        /// </summary>
        public virtual void Expand(object pIFvxSrcImage, object pIFvxDstImage) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Expand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Expand(pIFvxSrcImage, pIFvxDstImage);
        }

        /// <summary>
        /// Contrct, Expand4, Contrct4 and Solodel follow the same source-then-destination pattern
        /// as Expand.
        /// </summary>
        public virtual void Contrct(object pIFvxSrcImage, object pIFvxDstImage) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Contrct", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Contrct(pIFvxSrcImage, pIFvxDstImage);
        }

        public virtual void Expand4(object pIFvxSrcImage, object pIFvxDstImage) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Expand4", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Expand4(pIFvxSrcImage, pIFvxDstImage);
        }

        public virtual void Contrct4(object pIFvxSrcImage, object pIFvxDstImage) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Contrct4", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Contrct4(pIFvxSrcImage, pIFvxDstImage);
        }

        /// <summary>
        /// The direction value is forwarded untouched as the third argument.
        /// </summary>
        public virtual void ExpandDir(object pIFvxSrcImage, object pIFvxDstImage, FVXCOMBINFILTERLib.DIRECTION_BIN_TYPE sDirection) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ExpandDir", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ExpandDir(pIFvxSrcImage, pIFvxDstImage, sDirection);
        }

        public virtual void ContrctDir(object pIFvxSrcImage, object pIFvxDstImage, FVXCOMBINFILTERLib.DIRECTION_BIN_TYPE sDirection) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ContrctDir", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ContrctDir(pIFvxSrcImage, pIFvxDstImage, sDirection);
        }

        public virtual void Solodel(object pIFvxSrcImage, object pIFvxDstImage) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Solodel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Solodel(pIFvxSrcImage, pIFvxDstImage);
        }

        /// <summary>
        /// sX and sY are 16-bit values, so callers holding int values must cast them, and values
        /// outside the short range cannot be passed.
        /// </summary>
        public virtual void Bfilter(object pIFvxSrcImage, object pIFvxDstImage, short sX, short sY, FVXCOMBINFILTERLib.BFILTER_TYPE sDirection) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Bfilter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Bfilter(pIFvxSrcImage, pIFvxDstImage, sX, sY, sDirection);
        }

        /// <summary>
        /// Takes a single source and a destination, unlike the three two-source operations that
        /// follow.
        /// </summary>
        public virtual void Not(object pIFvxSrcImage, object pIFvxDstImage) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Not", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Not(pIFvxSrcImage, pIFvxDstImage);
        }

        /// <summary>
        /// The two sources come first and the destination last, the same order used by And, Or and
        /// Eor.
        /// </summary>
        public virtual void And(object pIFvxSrcImage1, object pIFvxSrcImage2, object pIFvxDstImage) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("And", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.And(pIFvxSrcImage1, pIFvxSrcImage2, pIFvxDstImage);
        }

        public virtual void Or(object pIFvxSrcImage1, object pIFvxSrcImage2, object pIFvxDstImage) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Or", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Or(pIFvxSrcImage1, pIFvxSrcImage2, pIFvxDstImage);
        }

        public virtual void Eor(object pIFvxSrcImage1, object pIFvxSrcImage2, object pIFvxDstImage) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Eor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Eor(pIFvxSrcImage1, pIFvxSrcImage2, pIFvxDstImage);
        }

        public virtual void ShowPropertyPage() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowPropertyPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ShowPropertyPage();
        }

        /// <summary>
        /// Called by AxHost after the COM object is created. Any exception, for example when the
        /// control offers no matching connection point, is swallowed. That leaves cookie null and
        /// the control running without events.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxFvxBinFilterEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(FVXCOMBINFILTERLib._IFvxBinFilterEvents));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// Called by AxHost when the control is destroyed. Errors from Disconnect are swallowed,
        /// including the one raised when CreateSink never set cookie, so teardown does not fail
        /// here.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// Called by AxHost once the COM object exists; GetOcx returns it and the cast selects
        /// IFvxBinFilter2. A failed cast is swallowed and leaves ocx null. The failure then appears
        /// only later, as an InvalidActiveXStateException from the first property or method used.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((FVXCOMBINFILTERLib.IFvxBinFilter2)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
}
