using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;
using Sony.Vegas;
using System.DirectoryServices;
using TimelineTools;


namespace A
{
    /// <summary>
    ///  Lets you control playback of media using a graphical interface similar to the controls on a VCR.
    /// </summary>
    public sealed partial class Q : System.Windows.Forms.UserControl
    {

        #region Constants

        /// <summary>
        ///  for .TimelineTheme files that have no Version XML attribute
        /// </summary>
        public const string cn = "DisplayString";

        /// <summary>
        ///  for .TimelineTheme files that have a Version XML attribute of "2"
        /// </summary>
        public const string co = "DisplayName";

        /// <summary>
        ///  for .TimelineTheme files that have a Version XML attribute of "100"
        /// </summary>
        public const string cp = "DisplayText";

        /// <summary>
        ///  XML attribute name for UB, XB, and XD nodes.
        /// dese hold data for the frmShowText form.
        /// </summary>
        public const string cq = "Name";

        /// <summary>
        ///  XML attribute name for .TimelineTheme UA nodes, inside the QA Application sted node. <br/>
        /// currently has the text "BackupAndRestore".
        /// </summary>
        public const string cr = "Key";

        private const string cs = @"licensee@mail.example";

        private const string ct = @"YOUR_REGISTRATION_KEY";

        private const int cu = 7674333;

        #endregion

        #region Fields

        private ToolTip cv = new ToolTip();

        /// <summary>
        ///  used for lvCols
        /// </summary>
        private DataGridViewColumn cw;

        /// <summary>
        ///  used for lvCols
        /// </summary>
        private DataGridViewColumn cx;

        /// <summary>
        ///  used for lvCols
        /// </summary>
        private SortOrder cy = SortOrder.Ascending;

        /// <summary>
        ///  delegate
        /// </summary>
        private Q.b cz;

        /// <summary>
        ///  always on to start
        /// </summary>
        private Timer da;

        /// <summary>
        ///  used by performFirstTimeStart
        /// </summary>
        private Timer db;

        public bool dc;

        /// <summary>
        ///  internally continue chain until end, true while close or started.
        /// </summary>
        public bool dd;

        /// <summary>
        ///  SHOW DEBUG INFO
        /// </summary>
        public bool de;

        /// <summary>
        ///  SHOW DEBUG INFO
        /// </summary>
        private bool df;

        private bool dg;

        /// <summary>
        ///  sgSetCurrentTimecode
        /// </summary>
        private bool dh;

        private bool di;

        /// <summary>
        ///  return early if set
        /// </summary>
        private bool dj;

        /// <summary>
        ///  passed to jump functions
        /// </summary>
        private bool dk;

        /// <summary>
        ///  used for findDifferentSeparator
        /// </summary>
        private bool dl;

        /// <summary>
        ///  used for AnD
        /// </summary>
        private bool dm;

        /// <summary>
        ///  used for performFirstTimeStart
        /// </summary>
        private bool dn;

        /// <summary>
        ///  while playing
        /// </summary>
        private bool dp;

        /// <summary>
        ///  for last or current Event Name text for top label
        /// </summary>
        private Timecode dq;

        /// <summary>
        ///  away towards target? (affects AxC but not AxP's non-wrapping) <br/>
        /// if zero, use other object's position
        /// </summary>
        private bool dr;

        /// <summary>
        ///  for lCurrentTimecode crudeness
        /// </summary>
        private Timer ds;

        /// <summary>
        ///  for delayed sCurrentEvent
        /// </summary>
        private Timer dt;

        /// <summary>
        ///  for reading event separate as events are selected.
        /// </summary>
        private NameSearchMode du;

        private EventFilterItem.EventFilterKind dv = global::A.EventFilterItem.EventFilterKind.B;

        /// <summary>
        ///  ggSetSelectionIndex
        /// </summary>
        public SavedPositionList dw;

        /// <summary>
        ///  lvBuilder
        /// </summary>
        public CheckedOptionList dx;

        /// <summary>
        ///  lvTimelineEvents
        /// </summary>
        public CheckedOptionList dy;

        /// <summary>
        ///  LVNavigator
        /// </summary>
        public CheckedOptionList dz;

        public IXmlItem ea = new XmlItem().NB(global::A.IH.A(105846));

        public IXmlItem eb = new XmlItem().NB(global::A.IH.A(85621));

        public IXmlItem ec = new XmlItem().NB(global::A.IH.A(105879));

        public ExternalToolList ed = new ExternalToolList();

        public Dictionary<string, TrackEvent> ee = new Dictionary<string, TrackEvent>();

        /// <summary>
        ///  SkipTimelineTools
        /// </summary>
        public VegasEventMonitor ef;

        public TrackEventItemList eg = new TrackEventItemList();

        /// <summary>
        ///  UtilityStuff
        /// </summary>
        public StatusTextScope eh;

        /// <summary>
        ///  used for many functions
        /// </summary>
        public TrackEvent ei;

        public MediaTagList ej = new MediaTagList();

        /// <summary>
        ///  used for QC
        /// </summary>
        public XG ek;

        /// <summary>
        ///  the timecode that the mouse is hovering over on the ruler
        /// </summary>
        public Timecode el;

        public TrackEvent em;

        public BeatDetectionPresetList en = new BeatDetectionPresetList();

        public string eo = "";

        /// <summary>
        ///  last placement distance
        /// </summary>
        public double ep;

        /// <summary>
        ///  negative before target placement distance
        /// </summary>
        public double eq;

        /// <summary>
        ///  previous distance from A position
        /// </summary>
        public double er;

        /// <summary>
        ///  one less than end distance while placing lines
        /// </summary>
        public double es;

        /// <summary>
        ///  hold mouse position
        /// </summary>
        public string et;

        /// <summary>
        ///  swap with et after distance measurement so you can drag again. <br/>
        /// last remembered distance position.
        /// </summary>
        public string eu;

        /// <summary>
        ///  lock mouse in search enabled text box
        /// </summary>
        public string ev;

        public string ew = "";

        /// <summary>
        ///  older mouse position
        /// </summary>
        public string ex;

        public string ey = "";

        public string ez = "";

        public string fa = "";

        public string fb = "";

        public int fc = 15;

        public TimeTextFormat fd = global::A.TimeTextFormat.B;

        /// <summary>
        ///  UpdateView()
        /// </summary>
        public bool fe;

        /// <summary>
        ///  for X key
        /// </summary>
        public bool ff;

        /// <summary>
        ///  fg in MouseDistanceReadingMode
        /// </summary>
        public bool fg;

        public bool fh = true;

        /// <summary>
        ///  MouseDistanceReadingMode
        /// </summary>
        public double fi;

        /// <summary>
        ///  0, 1 or 2 for markers or regions
        /// </summary>
        public int fj;

        public int fk = 90;

        /// <summary>
        ///  for new marker shortcuts
        /// </summary>
        public int fl;

        /// <summary>
        ///  used by togglecurrentmarker
        /// </summary>
        public int fm;

        /// <summary>
        ///  number of frames to scroll timeline
        /// </summary>
        public double fn;

        /// <summary>
        ///  keep y position of the timeline from behaving erratically after mouse drag
        /// </summary>
        public int fo;

        /// <summary>
        ///  AE for distance measurement
        /// </summary>
        public double fp;

        /// <summary>
        ///  used in ghostlevels.
        /// </summary>
        public int fq;

        public float fr = 10f;

        public float fs = 90f;

        public float ft = 20f;

        public bool fu = true;

        /// <summary>
        ///  used in ghost levels
        /// </summary>
        public double fv;

        /// <summary>
        ///  used in ghost levels
        /// </summary>
        public double fw;

        public bool fx = true;

        public bool[] fy = new bool[0];

        public bool fz = true;

        /// <summary>
        ///  PlayOnceMode
        /// </summary>
        public bool ga;

        /// <summary>
        ///  PlayOnceModeLooping
        /// </summary>
        public bool gb;

        /// <summary>
        ///  shrinking or expanding counter
        /// </summary>
        public int gc;

        public string gd = "";

        public string ge = "";

        public string gf = "";

        public string gg = global::A.IH.A(88535);

        /// <summary>
        ///  counter for extra ghost levels mode iterrations.
        /// </summary>
        public int gh;

        /// <summary>
        ///  used for MFTgg
        /// </summary>
        public bool gi;

        /// <summary>
        ///  used for MFTgg
        /// </summary>
        public bool gj;

        /// <summary>
        ///  used for MFTgg
        /// </summary>
        public bool gk;

        /// <summary>
        ///  used for MFTgg
        /// </summary>
        public bool gl;

        /// <summary>
        ///  used for MFTgg
        /// </summary>
        public bool gm;

        /// <summary>
        ///  used for MFTgg
        /// </summary>
        public bool gn;

        /// <summary>
        ///  used for MFTgg
        /// </summary>
        public bool go;

        /// <summary>
        ///  used for MFTgg
        /// </summary>
        public bool gp;

        public bool gq = true;

        public string gr = "";

        public string gs = "";

        /// <summary>
        ///  passed by sencodpower sub <br/>
        /// several args.
        /// </summary>
        public TakePreviewer gt;

        private bool gu;

        private bool gv;

        /// <summary>
        ///  used for time based things for Q
        /// </summary>
        private int gw = 200;

        private static EventFilterItem.EventFilterKind gx = global::A.EventFilterItem.EventFilterKind.A;

        /// <summary>
        ///  list of keys from file trace
        /// </summary>
        public List<string> gy = new List<string>();

        /// <summary>
        ///  for Q key functions
        /// </summary>
        public List<string> gz = new List<string>();

        /// <summary>
        ///  keyDownBuilder
        /// </summary>
        public List<string> ha = new List<string>();

        /// <summary>
        ///  holds date and time of file modification before updating gridviews
        /// </summary>
        private string hb = "";

        /// <summary>
        ///  to display selected info in nesterated selection box.
        /// </summary>
        private string hc = "";

        public IXmlItem hd = new XmlItem().NB(global::A.IH.A(105920));

        private PlugInSelection he = new PlugInSelection();

        private static bool hf = false;

        public ArrayList wp = new ArrayList();

        public bool wq;

        public bool wr;

        public bool ws;

        public bool wt;

        public bool wu;

        public static string wo = global::A.IH.A(106135);

        #endregion

        #region Designer Fields

        private System.ComponentModel.IContainer hg;
        private DynamicContextMenu hh;
        private System.Windows.Forms.ToolStripMenuItem hi;
        private System.Windows.Forms.ToolStripMenuItem hj;
        private System.Windows.Forms.ToolStripMenuItem hk;
        private System.Windows.Forms.ToolStripSeparator hl;
        private System.Windows.Forms.ToolStripMenuItem hm;
        private System.Windows.Forms.ToolStripMenuItem hn;
        private System.Windows.Forms.ToolStripSeparator ho;
        private System.Windows.Forms.ToolStripMenuItem hp;
        private System.Windows.Forms.ToolTip hq;
        private System.Windows.Forms.ToolStripSeparator hr;
        private System.Windows.Forms.ToolStripMenuItem hs;
        private DynamicContextMenu ht;
        private System.Windows.Forms.ToolStripMenuItem hu;
        private System.Windows.Forms.ToolStripMenuItem hv;
        private System.Windows.Forms.ToolStripMenuItem hw;
        private System.Windows.Forms.ToolStripMenuItem hx;
        private System.Windows.Forms.ToolStripMenuItem hy;
        private System.Windows.Forms.ToolStripMenuItem hz;
        private System.Windows.Forms.ToolStripSeparator ia;
        private System.Windows.Forms.ToolStripSeparator ib;
        private System.Windows.Forms.ToolStripMenuItem ic;
        private System.Windows.Forms.ToolStripMenuItem id;
        private System.Windows.Forms.ToolStripMenuItem ie;
        private System.Windows.Forms.ToolStripMenuItem ig;
        private DynamicContextMenu ih;
        private System.Windows.Forms.ToolStripMenuItem ii;
        private System.Windows.Forms.ToolStripMenuItem ij;
        private System.Windows.Forms.ToolStripMenuItem ik;
        private System.Windows.Forms.ToolStripSeparator il;
        private System.Windows.Forms.ToolStripMenuItem im;
        private System.Windows.Forms.ToolStripSeparator io;
        private System.Windows.Forms.ToolStripMenuItem ip;
        private System.Windows.Forms.ToolStripSeparator iq;
        private System.Windows.Forms.ToolStripSeparator ir;
        private System.Windows.Forms.ToolStripSeparator it;
        private System.Windows.Forms.ToolStripMenuItem iu;
        private DynamicContextMenu iv;
        private System.Windows.Forms.ToolStripMenuItem iw;
        private System.Windows.Forms.ToolStripMenuItem ix;
        private System.Windows.Forms.ToolStripMenuItem iy;
        private System.Windows.Forms.ToolStripSeparator iz;
        private System.Windows.Forms.ToolStripMenuItem ja;
        private System.Windows.Forms.ToolStripMenuItem jb;
        private DynamicContextMenu jc;
        private System.Windows.Forms.ToolStripMenuItem jd;
        private System.Windows.Forms.ToolStripMenuItem je;
        private DynamicContextMenu jf;
        private System.Windows.Forms.ToolStripMenuItem jg;
        private System.Windows.Forms.ToolStripSeparator jh;
        private System.Windows.Forms.ToolStripMenuItem ji;
        private System.Windows.Forms.ToolStripMenuItem jj;
        private System.Windows.Forms.ToolStripMenuItem jk;
        private System.Windows.Forms.ToolStripMenuItem jl;
        private System.Windows.Forms.ToolStripMenuItem jm;
        private System.Windows.Forms.ToolStripSeparator jn;
        private System.Windows.Forms.ToolStripMenuItem jo;
        private System.Windows.Forms.ToolStripMenuItem jp;
        private System.Windows.Forms.ToolStripMenuItem jq;
        private System.Windows.Forms.ToolStripMenuItem jr;
        private System.Windows.Forms.ToolStripSeparator js;
        private DynamicContextMenu jt;
        private System.Windows.Forms.ToolStripMenuItem ju;
        private System.Windows.Forms.ToolStripMenuItem jv;
        private System.Windows.Forms.ToolStripSeparator jw;
        private System.Windows.Forms.ToolStripMenuItem jx;
        private System.Windows.Forms.ToolStripMenuItem jy;
        private System.Windows.Forms.ToolStripSeparator jz;
        private System.Windows.Forms.StatusStrip ka;
        private System.Windows.Forms.ToolStripStatusLabel kb;
        private System.Windows.Forms.ToolStripStatusLabel kc;
        private System.Windows.Forms.ToolStripStatusLabel kd;
        private System.Windows.Forms.ToolStripSeparator ke;
        private System.Windows.Forms.ToolStripMenuItem kf;
        private System.Windows.Forms.ToolStripMenuItem kg;
        private System.Windows.Forms.ToolStripMenuItem kh;
        private System.Windows.Forms.Timer ki;
        private System.Windows.Forms.ToolStripStatusLabel kj;
        private System.Windows.Forms.ToolStripMenuItem kk;
        private System.Windows.Forms.ToolStripMenuItem kl;
        private System.Windows.Forms.ToolStripMenuItem km;
        private System.Windows.Forms.ToolStripMenuItem kn;
        private System.Windows.Forms.ToolStripMenuItem ko;
        private System.Windows.Forms.ToolStripMenuItem kp;
        private System.Windows.Forms.TabPage kq;
        private System.Windows.Forms.Button kr;
        private System.Windows.Forms.Button ks;
        private System.Windows.Forms.Button kt;
        private System.Windows.Forms.LinkLabel ku;
        private System.Windows.Forms.Label kv;
        private System.Windows.Forms.Label kw;
        private System.Windows.Forms.Label kx;
        private System.Windows.Forms.PictureBox ky;
        private System.Windows.Forms.Label kz;
        private System.Windows.Forms.Label la;
        private System.Windows.Forms.Label lb;
        private System.Windows.Forms.Label lc;
        private System.Windows.Forms.TabPage ld;
        private RicherTextBox.RicherTextBox le;
        private System.Windows.Forms.TabPage lf;
        private System.Windows.Forms.GroupBox lg;
        private System.Windows.Forms.GroupBox lh;
        private System.Windows.Forms.ProgressBar li;
        private System.Windows.Forms.GroupBox lj;
        private System.Windows.Forms.CheckBox lk;
        private System.Windows.Forms.RadioButton ll;
        private System.Windows.Forms.RadioButton lm;
        private System.Windows.Forms.Label ln;
        private System.Windows.Forms.TextBox lo;
        private System.Windows.Forms.CheckBox lp;
        private System.Windows.Forms.CheckBox lq;
        private System.Windows.Forms.CheckBox lr;
        private System.Windows.Forms.GroupBox ls;
        private System.Windows.Forms.Label lt;
        private System.Windows.Forms.TextBox lu;
        private System.Windows.Forms.RadioButton lv;
        private System.Windows.Forms.RadioButton lw;
        private System.Windows.Forms.GroupBox lx;
        private System.Windows.Forms.Button ly;
        private System.Windows.Forms.Button lz;
        private System.Windows.Forms.Button ma;
        private System.Windows.Forms.Button mb;
        private System.Windows.Forms.Label mc;
        private System.Windows.Forms.ComboBox md;
        private System.Windows.Forms.Button me;
        private System.Windows.Forms.Button mf;
        private System.Windows.Forms.Button mg;
        private System.Windows.Forms.TreeView mh;
        private System.Windows.Forms.ComboBox mi;
        private System.Windows.Forms.Label mj;
        private System.Windows.Forms.GroupBox mk;
        private System.Windows.Forms.RadioButton ml;
        private System.Windows.Forms.RadioButton mm;
        private System.Windows.Forms.RadioButton mn;
        private System.Windows.Forms.TreeView mo;
        private System.Windows.Forms.TabPage mp;
        private System.Windows.Forms.GroupBox mq;
        private System.Windows.Forms.CheckBox mr;
        private System.Windows.Forms.Label ms;
        private System.Windows.Forms.TextBox mt;
        private System.Windows.Forms.CheckBox mu;
        private System.Windows.Forms.GroupBox mv;
        private System.Windows.Forms.Button mw;
        private System.Windows.Forms.TreeView mx;
        private System.Windows.Forms.GroupBox my;
        private System.Windows.Forms.Label mz;
        private System.Windows.Forms.Label na;
        private System.Windows.Forms.Label nb;
        private System.Windows.Forms.ComboBox nc;
        private System.Windows.Forms.Button nd;
        private System.Windows.Forms.CheckBox ne;
        private System.Windows.Forms.Button nf;
        private System.Windows.Forms.RadioButton ng;
        private System.Windows.Forms.CheckBox nh;
        private System.Windows.Forms.Label ni;
        private System.Windows.Forms.TextBox nj;
        private System.Windows.Forms.Label nk;
        private System.Windows.Forms.Button nl;
        private System.Windows.Forms.Button nm;
        private System.Windows.Forms.Label nn;
        private System.Windows.Forms.Button no;
        private System.Windows.Forms.Button np;
        private System.Windows.Forms.Button nq;
        private System.Windows.Forms.Button nr;
        private System.Windows.Forms.Label ns;
        private System.Windows.Forms.TextBox nt;
        private System.Windows.Forms.RadioButton nu;
        private System.Windows.Forms.RadioButton nv;
        private System.Windows.Forms.Label nw;
        private System.Windows.Forms.ListBox nx;
        private System.Windows.Forms.Label ny;
        private System.Windows.Forms.ComboBox nz;
        private System.Windows.Forms.Label oa;
        private System.Windows.Forms.ComboBox ob;
        private System.Windows.Forms.TabPage oc;
        private System.Windows.Forms.GroupBox od;
        private System.Windows.Forms.Button oe;
        private System.Windows.Forms.Button of;
        private System.Windows.Forms.Button og;
        private System.Windows.Forms.Label oh;
        private System.Windows.Forms.ListBox oi;
        private System.Windows.Forms.TabPage oj;
        private System.Windows.Forms.GroupBox ok;
        private System.Windows.Forms.Label ol;
        private System.Windows.Forms.RadioButton om;
        private System.Windows.Forms.RadioButton oo;
        private System.Windows.Forms.Button op;
        private System.Windows.Forms.Button oq;
        private System.Windows.Forms.Label os;
        private System.Windows.Forms.ListBox ot;
        private System.Windows.Forms.GroupBox ou;
        private System.Windows.Forms.CheckedListBox ov;
        private System.Windows.Forms.GroupBox ow;
        private System.Windows.Forms.Label ox;
        private System.Windows.Forms.TextBox oy;
        private System.Windows.Forms.Label oz;
        private System.Windows.Forms.CheckBox pa;
        private System.Windows.Forms.CheckBox pb;
        private System.Windows.Forms.CheckBox pc;
        private System.Windows.Forms.CheckBox pd;
        private System.Windows.Forms.Label pe;
        private System.Windows.Forms.GroupBox pf;
        private System.Windows.Forms.RadioButton pg;
        private System.Windows.Forms.RadioButton ph;
        private System.Windows.Forms.Label pi;
        private System.Windows.Forms.TextBox pj;
        private System.Windows.Forms.Label pk;
        private System.Windows.Forms.ComboBox pl;
        private System.Windows.Forms.RadioButton pm;
        private System.Windows.Forms.CheckBox pn;
        private System.Windows.Forms.Button po;
        private System.Windows.Forms.Label pp;
        private System.Windows.Forms.TextBox pq;
        private System.Windows.Forms.RadioButton pr;
        private System.Windows.Forms.RadioButton ps;
        private System.Windows.Forms.Label pt;
        private System.Windows.Forms.Label pu;
        private System.Windows.Forms.Label pv;
        private System.Windows.Forms.Button pw;
        private System.Windows.Forms.Button px;
        private System.Windows.Forms.Label py;
        private System.Windows.Forms.ListBox pz;
        private System.Windows.Forms.TabPage qa;
        private System.Windows.Forms.CheckBox qb;
        private DisplayLabel qc;
        private System.Windows.Forms.GroupBox qd;
        private System.Windows.Forms.Button qe;
        private System.Windows.Forms.Button qf;
        private System.Windows.Forms.ComboBox qg;
        private System.Windows.Forms.Label qh;
        private System.Windows.Forms.GroupBox qi;
        private System.Windows.Forms.Label qj;
        private System.Windows.Forms.Label qk;
        private System.Windows.Forms.TextBox ql;
        private System.Windows.Forms.ComboBox qm;
        private System.Windows.Forms.GroupBox qn;
        private System.Windows.Forms.Button qo;
        private System.Windows.Forms.RadioButton qp;
        private System.Windows.Forms.RadioButton qq;
        private System.Windows.Forms.RadioButton qr;
        private System.Windows.Forms.RadioButton qs;
        private System.Windows.Forms.TextBox qt;
        private System.Windows.Forms.Label qu;
        private System.Windows.Forms.Button qv;
        private AutoFitGridView qw;
        private System.Windows.Forms.ComboBox qx;
        private System.Windows.Forms.TabControl qy;
        private System.Windows.Forms.Label qz;
        private System.Windows.Forms.TextBox ra;
        private System.Windows.Forms.GroupBox rb;
        private System.Windows.Forms.RadioButton rc;
        private System.Windows.Forms.RadioButton rd;
        private System.Windows.Forms.Button re;
        private System.Windows.Forms.Button rf;
        private System.Windows.Forms.Button rg;
        private System.Windows.Forms.RadioButton rh;
        private System.Windows.Forms.RadioButton ri;
        private System.Windows.Forms.Button rj;
        private System.Windows.Forms.Button rk;
        private System.Windows.Forms.Button rl;
        private System.Windows.Forms.Button rm;
        private System.Windows.Forms.Label rn;
        private System.Windows.Forms.ListBox ro;
        private System.Windows.Forms.Button rp;
        private System.Windows.Forms.Button rq;
        private System.Windows.Forms.CheckBox rr;
        private System.Windows.Forms.Label rs;
        private System.Windows.Forms.Label rt;
        private System.Windows.Forms.ListBox ru;
        private DynamicContextMenu rv;
        private System.Windows.Forms.ToolStripMenuItem rw;
        private System.Windows.Forms.ToolStripMenuItem rx;
        private System.Windows.Forms.TextBox ry;
        private System.Windows.Forms.ToolStripMenuItem rz;
        private System.Windows.Forms.ToolStripMenuItem sa;
        private System.Windows.Forms.ToolStripSeparator sb;
        private System.Windows.Forms.ToolStripMenuItem sc;
        private System.Windows.Forms.Button sd;
        private System.Windows.Forms.ToolStripMenuItem se;
        private System.Windows.Forms.ToolStripSeparator sf;
        private System.Windows.Forms.ToolStripMenuItem sg;
        private System.Windows.Forms.GroupBox sh;
        private System.Windows.Forms.RadioButton si;
        private System.Windows.Forms.RadioButton sj;
        private System.Windows.Forms.TextBox sk;
        private System.Windows.Forms.CheckBox sl;
        private System.Windows.Forms.CheckBox sm;
        private System.Windows.Forms.CheckBox sn;
        private System.Windows.Forms.Timer so;
        private System.Windows.Forms.GroupBox sp;
        private System.Windows.Forms.Button sq;
        private System.Windows.Forms.CheckBox sr;
        private System.Windows.Forms.ToolStripMenuItem ss;
        private System.Windows.Forms.Label st;
        private System.Windows.Forms.TextBox su;
        private System.Windows.Forms.ToolStripMenuItem sv;
        private System.Windows.Forms.ToolStripSeparator sw;
        private System.Windows.Forms.ToolStripMenuItem sx;
        private System.Windows.Forms.Button sy;
        private System.Windows.Forms.Button sz;
        private System.Windows.Forms.ErrorProvider ta;
        private System.Windows.Forms.Button tb;
        private System.Windows.Forms.CheckBox tc;
        private System.Windows.Forms.CheckBox td;
        private System.Windows.Forms.Label te;
        private System.Windows.Forms.LinkLabel tf;
        private System.Windows.Forms.ToolStripSeparator tg;
        private System.Windows.Forms.ToolStripMenuItem th;
        private System.Windows.Forms.ToolStripMenuItem ti;
        private System.Windows.Forms.Timer tj;
        private System.Windows.Forms.ToolStripMenuItem tk;
        private System.Windows.Forms.ToolStripMenuItem tl;
        private System.Windows.Forms.ToolStripMenuItem tm;
        private System.Windows.Forms.CheckBox tn;
        private System.Windows.Forms.CheckBox to;
        private System.Windows.Forms.CheckBox tp;
        private System.Windows.Forms.CheckBox tq;
        private System.Windows.Forms.Button tr;
        private System.Windows.Forms.Button ts;
        private System.Windows.Forms.CheckBox tt;
        private System.Windows.Forms.Label tu;
        private System.Windows.Forms.RadioButton tv;
        private System.Windows.Forms.Button tw;
        private System.Windows.Forms.Label tx;
        private System.Windows.Forms.TextBox ty;
        private System.Windows.Forms.RadioButton tz;
        private System.Windows.Forms.TabPage ua;
        private System.Windows.Forms.GroupBox ub;
        private System.Windows.Forms.CheckBox uc;
        private System.Windows.Forms.Label ud;
        private System.Windows.Forms.ListBox ue;
        private System.Windows.Forms.TextBox uf;
        private System.Windows.Forms.TextBox ug;
        private System.Windows.Forms.Label uh;
        private System.Windows.Forms.Label ui;
        private System.Windows.Forms.RadioButton uj;
        private System.Windows.Forms.RadioButton uk;
        private System.Windows.Forms.Button ul;
        private System.Windows.Forms.Label um;
        private System.Windows.Forms.Label un;
        private System.Windows.Forms.Label uo;
        private System.Windows.Forms.Button up;
        private System.Windows.Forms.Label uq;
        private System.Windows.Forms.Label ur;
        private System.Windows.Forms.Label us;
        private System.Windows.Forms.TrackBar ut;
        private System.Windows.Forms.TrackBar uu;
        private System.Windows.Forms.TrackBar uv;
        private System.Windows.Forms.RadioButton uw;
        private System.Windows.Forms.GroupBox ux;
        private System.Windows.Forms.ComboBox uy;
        private System.Windows.Forms.Label uz;
        private System.Windows.Forms.Button va;
        private System.Windows.Forms.Button vb;
        private System.Windows.Forms.Button vc;
        private System.Windows.Forms.ToolStripSeparator vd;
        private System.Windows.Forms.ToolStripMenuItem vf;
        private System.Windows.Forms.CheckBox vg;
        private System.Windows.Forms.LinkLabel vh;
        private System.Windows.Forms.ToolStripMenuItem vi;
        private System.Windows.Forms.ToolStripSeparator vj;
        private System.Windows.Forms.ToolStripMenuItem vk;
        private System.Windows.Forms.Button vl;
        private System.Windows.Forms.Button vm;
        private System.Windows.Forms.Label vn;
        private System.Windows.Forms.ListView vo;
        private System.Windows.Forms.ColumnHeader vp;
        private System.Windows.Forms.GroupBox vq;
        private System.Windows.Forms.Label vr;
        private System.Windows.Forms.CheckBox vs;
        private System.Windows.Forms.ToolStripSeparator vt;
        private System.Windows.Forms.ToolStripMenuItem vu;
        private System.Windows.Forms.ToolStripMenuItem vv;
        private System.Windows.Forms.ToolStripSeparator vw;
        private System.Windows.Forms.ToolStripMenuItem vx;
        private System.Windows.Forms.ToolStripMenuItem vy;
        private System.Windows.Forms.ToolTip vz;
        private System.Windows.Forms.ToolStripProgressBar wa;
        private System.Windows.Forms.ToolStripMenuItem wb;
        private System.Windows.Forms.ToolStripSeparator wc;
        private System.Windows.Forms.ListView wd;
        private System.Windows.Forms.ColumnHeader we;
        private System.Windows.Forms.OpenFileDialog wf;
        private System.Windows.Forms.Label wg;
        private System.Windows.Forms.Button wh;
        private System.Windows.Forms.ToolStripMenuItem wi;
        private System.Windows.Forms.ToolStripMenuItem wj;
        private System.Windows.Forms.ToolStripSeparator wk;
        private System.Windows.Forms.Button wl;
        private System.Windows.Forms.Button wm;
        private System.Windows.Forms.Button wn;

        #endregion

        #region Methods

        /// <summary>
        /// PeekMessage from user32 is bound under the name A. The message structure is passed by
        /// ref and filled in place, and removeFlags decides whether the message is taken off the
        /// queue.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PeekMessage", CharSet = CharSet.Auto)]
        private static extern bool A([In, Out] ref Q.NativeMessage message, HandleRef windowHandle, int filterMin, int filterMax, int removeFlags);

        public Q()
        {
            string currentMethodName = "Q constructor";
            try
            {
                // InitializeComponent must run first, since every designer control used below (ty,
                // uf, ug, kc, qg, ry, wd, vo, ov) is referenced right after it.
                InitializeComponent();

                currentMethodName = "QC components/initialcomponents???";
                // The three text boxes start at "0" before ConfigureNotesEditor runs.
                ty.Text = (0).ToString();
                uf.Text = (0).ToString();
                ug.Text = (0).ToString();

                ConfigureNotesEditor();

                // BF and Z reach the panel through PanelHolder.avu.
                PanelHolder.avu = this;

                // StatusTextScope is built on kc, the same status label that A(string, ref string) rewrites.
                eh = new StatusTextScope(kc);
                add_A(new Q.b(() => N()));

                //SavedPositionList
                currentMethodName = "GE new";
                dw = new SavedPositionList(qg, ry);
                dw.Pos_Updated += new SavedPositionList.DE(SelectEventAt);
                dw.TimelistCountUpdated += new SavedPositionList.EE(B);

                // horribly inefficient GV linkage. all gridviews?
                currentMethodName = "RF new";
                dz = new CheckedOptionList(wd);
                dz.ItemCheckEv += new CheckedOptionList.QF(A);
                // HC is called once, right after dz is created and hooked, so the first view is
                // built before the other CheckedOptionList instances exist.
                HC(null, null);

                dy = new CheckedOptionList(vo);
                dy.ItemCheckEv += new CheckedOptionList.QF(C);

                dx = new CheckedOptionList(ov);
                dx.ItemCheckEv += new CheckedOptionList.QF(OnOptionItemChecked);
                // CheckedOptionList.Opts is static and refers to this instance's dx, so the last Q constructed
                // decides what it points to.
                global::A.CheckedOptionList.Opts = dx;

                // skiptimelinetools
                currentMethodName = "JB new";
                ef = new VegasEventMonitor(global::A.BF.ano, dw);

                // gs, the application data path, is handed to RicherTextBox, to ef and to BF. The
                // properties file path is derived from it: for example, gs = C:\Data gives BF.aob
                // = C:\Data\properties.txt, which also becomes ec.M.
                gs = TG.deleteAppDataPath();

                RicherTextBox.Code.AppDataPath = gs;

                ef.AppLocalPath = gs;
                global::A.BF.aoa = gs;

                global::A.BF.aob = global::A.BF.aoa + @"\properties.txt";

                ec.M = global::A.BF.aob;

                gt = new TakePreviewer();

                // xa(false) runs only after the paths, ec.M and gt are set.
                xa(false);

                currentMethodName = "JB add_x's for skiptimelinetools form";
                ef.ProjectClosed += new VegasEventMonitor.MonitorEventHandler(PrepareShutdown);
                ef.ProjectClosing += new VegasEventMonitor.ProjectPathEventHandler(CloseTool);
                ef.MonitoringStarting += new VegasEventMonitor.MonitorEventHandler(NoAction1);
                ef.MonitoringStarted += new VegasEventMonitor.MonitorEventHandler(GoToCursor);
                ef.ProjectOpening += new VegasEventMonitor.MonitorEventHandler(InitializeSettings);
                ef.ProjectOpened += new VegasEventMonitor.MonitorEventHandler(InitializeProject);
                ef.ProjectSaved += new VegasEventMonitor.ProjectPathEventHandler(LoadMediaTagFile);
                ef.Stopping += new VegasEventMonitor.MonitorEventHandler(DisposeResources);
                ef.Stopped += new VegasEventMonitor.MonitorEventHandler(NoAction3);
                ef.Started += new VegasEventMonitor.MonitorEventHandler(UpdateUserInterface);
                ef.TrackCountChanged += new VegasEventMonitor.MonitorEventHandler(ReloadTracks);
                ef.TrackStateChanged += new VegasEventMonitor.MonitorEventHandler(SelectTrackFilter);
                ef.TrackEventCountChanged += new VegasEventMonitor.MonitorEventHandler(UpdatePreviewAndTags);
                ef.TrackEventStateChanged += new VegasEventMonitor.MonitorEventHandler(UpdatePreview);
                ef.TrackEventTimeChanged += new VegasEventMonitor.MonitorEventHandler(UpdateControls);
                ef.MarkersChanged += new VegasEventMonitor.MonitorEventHandler(UpdateGrid);
                ef.PlaybackStarted += new VegasEventMonitor.MonitorEventHandler(DisposeAndDisable);
                ef.PlaybackStopped += new VegasEventMonitor.MonitorEventHandler(EnableAndReload);
                ef.MediaPoolChanged += new VegasEventMonitor.MonitorEventHandler(RefreshSelectedTrack);
                ef.SelectedTrackChanged += new VegasEventMonitor.MonitorEventHandler(NoAction2);
                ef.RulerFormatChanged += new VegasEventMonitor.MonitorEventHandler(RefreshView);
                ef.RenderStarted += new VegasEventMonitor.MonitorEventHandler(DisableControls);
                ef.RenderFinished += new VegasEventMonitor.MonitorEventHandler(EnableAndRefresh);

                currentMethodName = "PC.add_x's for main form";
                // These handlers are added to the shared BF.ans object and are never removed here,
                // so every Q instance keeps its own subscriptions on it.
                global::A.BF.ans.StatusTextChanged += new PanelEventHub.LC(A);
                global::A.BF.ans.ProgressEnded += new PanelEventHub.NC(A);
                global::A.BF.ans.RefreshRequested += new PanelEventHub.KC(RefreshAndUpdateUI);
                global::A.BF.ans.RepaintRequested += new PanelEventHub.MC(C);
                global::A.BF.ans.MediaPoolChangeIgnored += new PanelEventHub.OC(B);
                global::A.BF.ans.PreviewStateChanged += new PanelEventHub.QC(A);
                global::A.BF.ans.ProgressStarted += new PanelEventHub.EC(A);
                global::A.BF.ans.ProgressStepped += new PanelEventHub.FC(A);
                global::A.BF.ans.SelectedEventsRequested += new PanelEventHub.DC(GetSelectedEvents);
                global::A.BF.ans.EditStateQueried += new PanelEventHub.RC(A);

                db = new Timer();
                // db fires every 5000 ms and calls CG once started. It is created here but is not
                // started in the constructor.
                db.Interval = 5000;
                db.Tick += new EventHandler(CG);


            }
            catch (Exception ex)
            {
                // Any failure during construction is reported in a dialog naming the last step
                // reached, held in currentMethodName, and the control is left partly initialized
                // rather than failing to load.
                MessageBox.Show(ex.Message + " " + ex.InnerException, "Q Constructor/InitializeComponent" + " " + currentMethodName, MessageBoxButtons.OK);
            }
        }

        public void add_A(Q.b handler)
        {
            Q.b current = cz;
            Q.b expected;
            do
            {
                expected = current;
                Q.b updated = (Q.b)Delegate.Combine(expected, handler);
                // Lock-free add: Delegate.Combine builds a new delegate, and CompareExchange
                // installs it only if cz still holds the value that was read. If another thread
                // changed cz in between, the loop retries with the newer value, so no concurrent
                // subscription is lost.
                current = System.Threading.Interlocked.CompareExchange(ref cz, updated, expected);
            } while (!ReferenceEquals(current, expected));
        }

        public void remove_A(Q.b handler)
        {
            Q.b current = cz;
            Q.b expected;
            do
            {
                expected = current;
                // Same retry pattern as add_A. Delegate.Remove returns the list without the last
                // occurrence of handler, or the list unchanged when handler is absent, so removing
                // a handler that was never added is harmless.
                Q.b updated = (Q.b)Delegate.Remove(expected, handler);
                current = System.Threading.Interlocked.CompareExchange(ref cz, updated, expected);
            } while (!ReferenceEquals(current, expected));
        }

        private void A(ref PanelEventHub.TagEditState state)
        {
            // Only state C reacts, by calling L(false). Every other state is ignored.
            if (state == global::A.PanelEventHub.TagEditState.C)
            {
                L(false);
            }
        }

        private void A(string groupName, ItemCheckEventArgs e)
        {
            bool nested = false;
            try
            {
                // Check changes are acted on only while ef.ProjectState is ProjectOpen. In any other
                // state the event is ignored, and because this return happens inside the try, the
                // finally block still runs HC.
                if (ef.ProjectState != global::A.VegasEventMonitor.EventState.ProjectOpen)
                {
                    return;
                }
                else
                {
                    if (hf)
                    {
                        nested = true;
                        return;
                    }
                    else
                    {
                        // hf is static, so this guard is shared by every Q instance. While one
                        // check change is being applied, any nested ItemCheck raised by dz.B() or
                        // HC returns early instead of recursing. The outer call's finally block
                        // clears it, even when a branch throws.
                        hf = true;
                    }
                }
                switch (groupName)
                {
                    case "Events":
                        // For "Events", Selection's Default can only be turned off here (&=), never
                        // turned on, while its Enabled and Events' Default follow the new check state.
                        // Unchecking Events therefore clears Selection too, and checking Events
                        // leaves Selection as it was.
                        dz["Selection"].Default &= e.NewValue == CheckState.Checked;
                        dz["Selection"].Enabled = e.NewValue == CheckState.Checked;
                        dz["Events"].Default = e.NewValue == CheckState.Checked;
                        dz.Refresh();
                        break;
                    default:
                        // Any other group name is used directly as the dz key. The empty catch
                        // swallows whatever dz does with an unknown name.
                        dz[groupName].Default = e.NewValue == CheckState.Checked;
                        dz.Refresh();
                        break;
                }
            }
            catch { }
            finally { if (!nested) { hf = false; HC(null, null); } }

        }

        /// <summary>
        ///  move progress bar out of view after a certain amount of time.
        /// </summary>
        private void A()
        {

            // The status strip is repainted and pending messages are pumped before hiding wa, so
            // the progress bar's final state gets drawn first.
            ka.Refresh();
            ka.Refresh();
            ka.Refresh();
            Application.DoEvents();

            // Without the pause, the last Refresh/DoEvents frame is not visible before the bar is
            // hidden, so the final value never shows.
            System.Threading.Thread.Sleep(100); //without sleep, I just see it turn off.
            wa.Visible = false;
            Application.DoEvents();

        }

        private void A(int? value)
        {
            if (value != null)
            {
                // The requested value is passed through BF.A together with wa's Minimum and
                // Maximum before assignment, so what is stored stays within the bar's range. A
                // null value advances the bar by one Step instead.
                wa.Value = global::A.BF.A(value.Value, wa.Minimum, wa.Maximum);
            }
            else
            {
                wa.PerformStep();
            }

            ka.Refresh();
            ka.Refresh();
            ka.Refresh();
            // DoEvents pumps messages so the bar redraws during long work on the UI thread. It
            // also lets other UI events run re-entrantly in the middle of a caller's loop.
            Application.DoEvents();

        }

        /// <summary>
        ///  set up and show the progress bar.
        /// </summary>
        /// <param name="minimum">first value, also the starting value</param>
        /// <param name="maximum">last value</param>
        /// <param name="step">amount added per step</param>
        private void A(int minimum, int maximum, int step)
        {

            wa.Minimum = minimum;
            wa.Maximum = maximum;
            wa.Step = step;
            // Value is set after Minimum and Maximum, so it always starts at the new minimum.
            // Setting it first could fall outside the previous range.
            wa.Value = minimum;
            // The bar becomes visible here and is hidden again by A(). Callers pair the two:
            // setup, then steps through A(int?), then A().
            wa.Visible = true;
            ka.Refresh();

        }

        private void A(bool enabled)
        {
            // Stores the flag in go, one of the MFTgg group fields.
            go = enabled;
        }

        private void B()
        {
            // Sets ef.IgnoreMediaPoolChange to true and nothing else.
            ef.IgnoreMediaPoolChange = true;
        }

        private void B(int index)
        {
            // The index argument is not used. Each call does the same thing: dw.ReFill(false),
            // then countUpdateBoardTriggered, then moves focus to qw.
            dw.ReFill(false);
            countUpdateBoardTriggered();
            bool took = qw.Focus();
        }

        /// <summary>
        ///  used with GVd
        /// </summary>
        /// <param name="text">text to show in the status label</param>
        /// <param name="previousText">receives the status label's former text</param>
        private void A(string text, ref string previousText)
        {
            // The former status text is returned trimmed through the ref parameter, so the caller
            // can put it back afterwards.
            previousText = kc.Text.Trim();
            kc.Text = text;
            ka.Refresh();
        }

        private void C()
        {
            // Repaints qw immediately.
            qw.Refresh();
        }

        #endregion
    }
}
