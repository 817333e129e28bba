/*
 * Holds the settings of one print job: printer name, paper size and name, printable area,
 * resolution, margins, orientation and copies, plus native device buffers that Disposing frees.
 * InitWithNoPrinter sets fixed A4 defaults. InitDefaultValue is called from the PrinterName
 * setter, and also from a background thread that InitDefaultValueAsync starts, which holds a Lock
 * on this object. Most getters throw InvalidOperationException until _isInit is true, while
 * IsLandscape and Copies return false and 1 instead. DoingPrint, BeginPrint and DonePrint are
 * raised through the raise_ methods.
 */
using pelvavio.Base;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using std;
using System.Threading;

namespace pelvavio.Printing
{
    public partial class PrintJob : IDisposable
    {
        /// <summary>
        /// Static, so the value set through FixPrintIssue applies to every PrintJob.
        /// </summary>
        private static bool s_FixPrintIssue = false;

        public event DoPrintingHanlder DoingPrint
        {
            add
            {
                _doingPrint = (DoPrintingHanlder)System.Delegate.Combine(_doingPrint, value);
            }
            remove
            {
                _doingPrint = (DoPrintingHanlder)System.Delegate.Remove(_doingPrint, value);
            }
        }

        /// <summary>
        /// Returns false when nothing is subscribed; with several handlers, the multicast call
        /// returns only the last handler's result.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        protected bool raise_DoingPrint(object sender, DoPrintingArgs args)
        {
            {
                // Copies the delegate to a local before the null check, so a concurrent remove
                // cannot null it before the call.
                var _evt = _doingPrint;
                if (_evt == null)
                    return false;
                return _evt.Invoke(sender, args);
            }
        }
        private DoPrintingHanlder _doingPrint;
        public event System.EventHandler DonePrint
        {
            add
            {
                _donePrint = (System.EventHandler)System.Delegate.Combine(_donePrint, value);
            }
            remove
            {
                _donePrint = (System.EventHandler)System.Delegate.Remove(_donePrint, value);
            }
        }

        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_DonePrint(object sender, System.EventArgs e)
        {
            {
                var _evt = _donePrint;
                if (_evt == null)
                    return;
                _evt.Invoke(sender, e);
                return;
            }
        }
        private System.EventHandler _donePrint;
        public event System.EventHandler BeginPrint
        {
            add
            {
                _beginPrint = (System.EventHandler)System.Delegate.Combine(_beginPrint, value);
            }
            remove
            {
                _beginPrint = (System.EventHandler)System.Delegate.Remove(_beginPrint, value);
            }
        }

        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_BeginPrint(object sender, System.EventArgs e)
        {
            {
                var _evt = _beginPrint;
                if (_evt == null)
                    return;
                _evt.Invoke(sender, e);
                return;
            }
        }
        private System.EventHandler _beginPrint;
        /// <summary>
        /// Guards most getters; InitWithNoPrinter sets it, and the PrinterName setter clears it
        /// before reinitializing.
        /// </summary>
        private bool _isInit;
        private int _copies;
        private RectangleF _paperSize;
        private string _paperName;
        private RectangleF _printableArea;
        private PointF _dpi;
        private string _printerName;
        private bool _isLandscape;
        private readonly PrinterSettings _printerSettings;
        /// <summary>
        /// Native buffers owned by this job and freed in Disposing; _driverExtraData is freed only
        /// while _driverExtraSize is nonzero.
        /// </summary>
        unsafe private _devicemodeW* _devMode;
        unsafe private tagDEVNAMES* _devNames;
        unsafe private byte* _driverExtraData;
        private int _driverExtraSize;
        private MarginsF _margins;
        private MarginsF _hardMargins;
        unsafe private j* _driverName;
        unsafe private j* _deviceName;
        unsafe private j* _outputName;
        private List<PaperSize> _papersizes;

        /// <summary>
        /// The background init thread, kept so Disposing can abort and join it.
        /// </summary>
        private System.Threading.Thread t;
        internal static bool s_listForNextActiveMsg;
        internal static string tLeft;
        internal static string tRight;
        internal static string tTop;
        internal static string tBottom;
        internal static double mLeft;
        internal static double mRight;
        internal static double mTop;
        internal static double mBottom;
        internal static bool bLeft;
        internal static bool bRight;
        internal static bool bTop;
        internal static bool bBottom;
        internal static bool _ignoreNextEditboxUpdates;
        internal static long s_listForNextActiveMsgTime;
        internal static long s_lastUpdateTime;
        internal unsafe static void* s_PageSetupDlgHook;
        internal unsafe static void* s_PageSetupDlg;
        internal static bool _usingHardMargins = false;
        /// <summary>
        /// Fallback used when there is no printer: the name "-", which PrintersAreInstalled treats
        /// as no printer, plus A4 paper, 300 dpi and margins of 10 on each side. The printable area
        /// is the paper inset by those margins, 826 - 20 = 806 wide and 1169 - 20 = 1149 high.
        /// _isInit is set last.
        /// </summary>
        private void InitWithNoPrinter()
        {
            {
                Logger.LogAction("ENTER initwithnoPrinter");
                _printerName = "-";
                _margins = new MarginsF(10.0, 10.0, 10.0, 10.0);
                RectangleF paperSize;
                RectangleF printableArea;
                paperSize = new RectangleF(0f, 0f, 826f, 1169f);
                _paperSize = paperSize;
                printableArea = new RectangleF(10f, 10f, 806f, 1149f);
                _printableArea = printableArea;
                PointF dpi;
                dpi = new PointF(300f, 300f);
                _dpi = dpi;
                _paperName = "A4";
                _isLandscape = false;
                _isInit = true;
                Logger.LogAction("EXIT InitWithNoPrinter");
            }
        }

        /// <summary>
        /// Resolves a native device mode to a PaperSize. When flag bit 2 at byte 72 is set, the
        /// short at byte 78 is looked up among _papersizes by Id. If that bit is clear or no entry
        /// matches, a "custom" size with id 256 is built instead.
        /// </summary>
        unsafe private PaperSize PaperSizeFromMode(_devicemodeW* mode)
        {
            {
                int i;
                Size size;
                if (((*((int*)((byte*)mode + 72))) & 2 /* DM_PAPERSIZE */) == 2 /* DM_PAPERSIZE */)
                {
                    short* papersizeOffset = (short*)((byte*)mode + 78);
                    for (i = 0; i < _papersizes.Count; i++)
                    {
                        if (_papersizes[i].Id == *papersizeOffset)
                            return _papersizes[i];
                    }
                }
                // The short at byte 82 becomes the width and the short at byte 80 the height.
                size = new Size(*((short*)((byte*)mode + 82)), *((short*)((byte*)mode + 80)));
                return new PaperSize("custom", 256 /* DMPAPER_USER */, size);
            }
        }

        /// <summary>
        /// Thread body for InitDefaultValueAsync. The lock on this keeps InitDefaultValue from
        /// overlapping other code that locks the same object. Any exception is logged and
        /// swallowed, and the callback then runs on this background thread.
        /// </summary>
        private void DoWork(object param)
        {
            Logger.LogAction("[BEGIN] Async InitDefaultValue");
            try
            {
                using (Lock _lock = new Lock(this))
                {
                    InitDefaultValue();
                }
            }
            catch (System.Exception e)
            {
                object[] args;
                {
                    args = new object[] { e.ToString() };
                    Logger.LogAction("Async InitDefaultValue EXCEPTION: {0}", args);
                }
            }
            // param is the InitDefaultValuesHandler given to Thread.Start, or null when no
            // callback was passed.
            if (param != null)
            {
                ((InitDefaultValuesHandler)param)();
            }
            Logger.LogAction("[END] Async InitDefaultValue");
        }

        private void Release()
        {
            Disposing();
        }

        /// <summary>
        /// Aborts an init thread that is still running and waits for it to end, then frees every
        /// native buffer. The pointer fields are reset to null, so a second call frees nothing.
        /// </summary>
        unsafe public void Disposing()
        {
            j* name;
            System.Threading.Thread t = this.t;
            {
                if (t != null && t.IsAlive)
                {
                    Logger.LogAction("Need to abort Async Init Printer Thread");
                    this.t.Abort();
                    this.t.Join();
                }
                // Cleared even when the thread had already finished, so a later call skips the
                // abort.
                this.t = null;
                Logger.LogAction("Dispoing Printjob, frees unmanaged Memory");
                // The three name buffers are freed the same way. When the uint at byte 20 is at
                // least 8, the pointer stored at the start is deleted first. The fields at bytes
                // 20, 16 and 0 are then set to 7, 0 and 0, the buffer itself is deleted, and the
                // field is nulled.
                name = _driverName;
                if (name != null)
                {
                    if (*((uint*)((byte*)name + 20)) >= 8)
                    {
                        Module1.delete(*((int*)name));
                    }
                    *((int*)((byte*)name + 20)) = 7;
                    *((int*)((byte*)name + 16)) = 0;
                    *((short*)name) = 0;
                    Module1.delete((void*)name);
                    _driverName = null;
                }
                name = _deviceName;
                if (name != null)
                {
                    if (*((uint*)((byte*)name + 20)) >= 8)
                    {
                        Module1.delete(*((int*)name));
                    }
                    *((int*)((byte*)name + 20)) = 7;
                    *((int*)((byte*)name + 16)) = 0;
                    *((short*)name) = 0;
                    Module1.delete((void*)name);
                    _deviceName = null;
                }
                name = _outputName;
                if (name != null)
                {
                    if (*((uint*)((byte*)name + 20)) >= 8)
                    {
                        Module1.delete(*((int*)name));
                    }
                    *((int*)((byte*)name + 20)) = 7;
                    *((int*)((byte*)name + 16)) = 0;
                    *((short*)name) = 0;
                    Module1.delete((void*)name);
                    _outputName = null;
                }
                // _devMode and _devNames are deleted without a null check and then nulled.
                Module1.delete((void*)_devMode);
                _devMode = null;
                Module1.delete((void*)_devNames);
                _devNames = null;
                // The extra driver data and its size are reset together, so a zero size means
                // there is nothing to free.
                if (_driverExtraSize != 0)
                {
                    Module1.free((void*)_driverExtraData);
                    _driverExtraData = null;
                    _driverExtraSize = 0;
                }
                Logger.LogAction("all unmanaged Memory is freeed");
            }
        }

        /// <summary>
        /// Runs DoWork on a new background thread, which does not keep the process alive, and
        /// passes the callback as the thread parameter. The thread is stored in t before starting
        /// so Disposing can find it; calling again replaces t with the newest thread.
        /// </summary>
        public void InitDefaultValueAsync(InitDefaultValuesHandler callback)
        {
            Logger.LogAction("InitDefaultValueAsync");
            System.Threading.Thread tn = new Thread(DoWork);
            this.t = tn;
            tn.IsBackground = true;
            this.t.Start(callback);
        }

        /// <summary>
        /// True only for an initialized job whose printer name is neither empty nor "-"; after
        /// InitWithNoPrinter it is false.
        /// </summary>
        public bool PrintersAreInstalled
        {
            get
            {
                string printerName = PrinterName;
                return !string.IsNullOrEmpty(printerName) && string.Compare(printerName, "-") != 0 && _isInit;
            }
        }

        public RectangleF PaperSize
        {
            get
            {
                {
                    if (!_isInit)
                        throw new InvalidOperationException("PrintJob is not init with default values");
                    return _paperSize;
                }
            }
        }

        public string PaperName
        {
            get
            {
                {
                    if (!_isInit)
                        throw new InvalidOperationException("PrintJob is not init with default values");
                    return _paperName;
                }
            }
        }

        public string PrinterName
        {
            get
            {
                return this._printerName;
            }
            // Before init this only stores the name. After init it clears _isInit and reruns
            // InitDefaultValue synchronously on the calling thread.
            set
            {
                this._printerName = value;
                if (_isInit)
                {
                    this._isInit = false;
                    InitDefaultValue();
                }
            }
        }

        /// <summary>
        /// Returns false instead of throwing before init.
        /// </summary>
        public bool IsLandscape
        {
            get
            {
                {
                    if (!_isInit)
                        return false;
                    return _isLandscape;
                }
            }
        }

        public RectangleF PrintableArea
        {
            get
            {
                {
                    if (!_isInit)
                        throw new InvalidOperationException("PrintJob is not init with default values");
                    return _printableArea;
                }
            }
        }

        public PointF Dpi
        {
            get
            {
                {
                    if (!_isInit)
                        throw new InvalidOperationException("PrintJob is not init with default values");
                    return _dpi;
                }
            }
        }

        /// <summary>
        /// Reads _dpi with no init check, so before init it reports 0 by 0. Values round to whole
        /// dots: 299.6 gives 300.
        /// </summary>
        public PrinterResolution PrinterResolution
        {
            get
            {
                PrinterResolution res;
                res = new PrinterResolution();
                res.X = (int)(System.Math.Round((double)(_dpi.X)));
                res.Y = (int)(System.Math.Round((double)(_dpi.Y)));
                res.Kind = PrinterResolutionKind.Custom;
                return res;
            }
        }

        public MarginsF Margins
        {
            get
            {
                {
                    if (!_isInit)
                        throw new InvalidOperationException("PrintJob is not init with default values");
                    return _margins;
                }
            }
        }

        /// <summary>
        /// Before init the getter returns 1 and the setter ignores the value. After init, values
        /// below 1 are raised to 1, so 0 or -3 stores 1.
        /// </summary>
        public int Copies
        {
            get
            {
                {
                    if (!_isInit)
                        return 1;
                    return _copies;
                }
            }
            set
            {
                {
                    if (_isInit)
                    {
                        _copies = System.Math.Max(1, value);
                    }
                }
            }
        }

        /// <summary>
        /// Write-only; the value is stored in the static s_FixPrintIssue shared by all jobs.
        /// </summary>
        public static bool FixPrintIssue
        {
            set
            {
                s_FixPrintIssue = value;
            }
        }

        /// <summary>
        /// Only the disposing path calls Disposing; a call with false frees nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Disposing();
            }
        }

        public void Dispose()
        {
            {
                this.Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }
    }
}
