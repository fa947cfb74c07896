#pragma warning disable 1591
#pragma warning disable 612

namespace EvteTo
{
    
    public partial class frmDataLogger : global::System.Windows.Forms.Form
    {
        
        internal virtual global::System.Windows.Forms.MenuItem mnuShowHideGraphs {
            get {
                return this._mnuShowHideGraphs;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if ((this._mnuShowHideGraphs != null)) {
                }
                this._mnuShowHideGraphs = value;
                if ((this._mnuShowHideGraphs != null)) {
                }
            }
        }
        
        internal virtual global::System.Windows.Forms.MenuItem mnuLoggingColor {
            get {
                return this._mnuLoggingColor;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if ((this._mnuLoggingColor != null)) {
                    this._mnuLoggingColor.Click -= new global::System.EventHandler(this.mnuLoggingColor_Click);
                }
                this._mnuLoggingColor = value;
                if ((this._mnuLoggingColor != null)) {
                    this._mnuLoggingColor.Click += new global::System.EventHandler(this.mnuLoggingColor_Click);
                }
            }
        }

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuShowHideGraphs")]
        private global::System.Windows.Forms.MenuItem _mnuShowHideGraphs;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuLoggingColor")]
        private global::System.Windows.Forms.MenuItem _mnuLoggingColor;
    }
}

#pragma warning restore 612
#pragma warning restore 1591
