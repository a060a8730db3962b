/*
 * Wraps an ActiveX picture-view control in a Windows Forms host so managed code can call its
 * methods and receive its events. The host first fetches the control's COM interface in
 * AttachInterfaces, then CreateSink links a multicaster object to the control's event interface,
 * and DetachSink drops that link. Each public method forwards to the interface and throws while it
 * is unset.
 */
namespace AxBriroNix {


    [System.Windows.Forms.AxHost.ClsidAttribute("{3f9a58c1-6ddf-4ab5-aa92-17c5c83440fe}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxEvtevioPicView : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Stays null until AttachInterfaces casts successfully; a failed cast is swallowed, so the
        /// wrappers then throw InvalidActiveXStateException.
        /// </summary>
        private BriroNix._DEvtevioPicView ocx;
        
        private AxEvtevioPicViewEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Holds the event connection opened in CreateSink and closed in DetachSink.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        public AxEvtevioPicView() : 
                base("3f9a58c1-6ddf-4ab5-aa92-17c5c83440fe") {
            // Routes the host's about-box request to AboutBox, which needs the control attached.
            this.SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }
        
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        public virtual void ShowPicFile(string strPicFile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPicFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowPicFile(strPicFile);
        }
        
        public virtual void ClearPicFile() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearPicFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearPicFile();
        }

        /// <summary>
        /// Exceptions are swallowed, so a failed connection leaves cookie unset and no events
        /// arrive; DetachSink's call on it then throws and is caught there.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxEvtevioPicViewEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(BriroNix._DEvtevioPicViewEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((BriroNix._DEvtevioPicView)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
    
    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented event interface, not a generated
    /// class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxEvtevioPicViewEventMulticaster : BriroNix._DEvtevioPicViewEvents {
        
        /// <summary>
        /// The owning host, passed in by CreateSink.
        /// </summary>
        private AxEvtevioPicView parent;
        
        public AxEvtevioPicViewEventMulticaster(AxEvtevioPicView parent) {
            this.parent = parent;
        }
    }
}
