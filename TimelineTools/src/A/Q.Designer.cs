#pragma warning disable 1587
#pragma warning disable 1591
#pragma warning disable 0219
#pragma warning disable 0169

#region RUN TIME LIBRARIES

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace A
{
  public sealed partial class Q : UserControl
  {
    #region Designer Names

    // The designer code below keeps its own control names; each one stands for the field of Q
    // that the other parts use (Q.cs, region Designer Fields).
    private IContainer components { get { return hg; } set { hg = value; } }
    private ToolTip toolTip { get { return hq; } set { hq = value; } }
    private LinkLabel linkLabel1 { get { return ku; } set { ku = value; } }
    private Button button1 { get { return kt; } set { kt = value; } }
    private Button button2 { get { return ks; } set { ks = value; } }
    private RadioButton radioButton1 { get { return mn; } set { mn = value; } }
    private RadioButton radioButton2 { get { return mm; } set { mm = value; } }
    private RadioButton radioButton3 { get { return ml; } set { ml = value; } }
    private ComboBox comboBox1 { get { return mi; } set { mi = value; } }
    private Button button3 { get { return mg; } set { mg = value; } }
    private Button button4 { get { return mf; } set { mf = value; } }
    private Button button5 { get { return me; } set { me = value; } }
    private ComboBox comboBox2 { get { return md; } set { md = value; } }
    private Button button6 { get { return mb; } set { mb = value; } }
    private Button button7 { get { return ma; } set { ma = value; } }
    private Button button8 { get { return lz; } set { lz = value; } }
    private Button button9 { get { return ly; } set { ly = value; } }
    private TextBox textBox1 { get { return lu; } set { lu = value; } }
    private CheckBox checkBox1 { get { return lr; } set { lr = value; } }
    private CheckBox checkBox2 { get { return lq; } set { lq = value; } }
    private CheckBox checkBox3 { get { return lp; } set { lp = value; } }
    private TextBox textBox2 { get { return lo; } set { lo = value; } }
    private RadioButton radioButton4 { get { return lm; } set { lm = value; } }
    private RadioButton radioButton5 { get { return ll; } set { ll = value; } }
    private CheckBox checkBox4 { get { return lk; } set { lk = value; } }
    private ComboBox comboBox3 { get { return ob; } set { ob = value; } }
    private RadioButton radioButton6 { get { return nv; } set { nv = value; } }
    private RadioButton radioButton7 { get { return nu; } set { nu = value; } }
    private TextBox textBox3 { get { return nt; } set { nt = value; } }
    private Button button10 { get { return nr; } set { nr = value; } }
    private Button button11 { get { return nq; } set { nq = value; } }
    private Button button12 { get { return np; } set { np = value; } }
    private Button button13 { get { return no; } set { no = value; } }
    private Button button14 { get { return nm; } set { nm = value; } }
    private Button button15 { get { return nl; } set { nl = value; } }
    private TextBox textBox4 { get { return nj; } set { nj = value; } }
    private RadioButton radioButton8 { get { return ng; } set { ng = value; } }
    private Button button16 { get { return nf; } set { nf = value; } }
    private CheckBox checkBox5 { get { return ne; } set { ne = value; } }
    private Button button17 { get { return nd; } set { nd = value; } }
    private ComboBox comboBox4 { get { return nc; } set { nc = value; } }
    private Button button18 { get { return mw; } set { mw = value; } }
    private CheckBox checkBox6 { get { return mu; } set { mu = value; } }
    private TextBox textBox5 { get { return mt; } set { mt = value; } }
    private CheckBox checkBox7 { get { return mr; } set { mr = value; } }
    private ListBox listBox1 { get { return oi; } set { oi = value; } }
    private Button button19 { get { return og; } set { og = value; } }
    private Button button20 { get { return of; } set { of = value; } }
    private Button button21 { get { return oe; } set { oe = value; } }
    private ListBox listBox2 { get { return pz; } set { pz = value; } }
    private Button button22 { get { return px; } set { px = value; } }
    private Button button23 { get { return pw; } set { pw = value; } }
    private RadioButton radioButton9 { get { return ps; } set { ps = value; } }
    private RadioButton radioButton10 { get { return pr; } set { pr = value; } }
    private TextBox textBox6 { get { return pq; } set { pq = value; } }
    private Button button24 { get { return po; } set { po = value; } }
    private CheckBox checkBox8 { get { return pn; } set { pn = value; } }
    private RadioButton radioButton11 { get { return pm; } set { pm = value; } }
    private ComboBox comboBox5 { get { return pl; } set { pl = value; } }
    private TextBox textBox7 { get { return pj; } set { pj = value; } }
    private RadioButton radioButton12 { get { return ph; } set { ph = value; } }
    private RadioButton radioButton13 { get { return pg; } set { pg = value; } }
    private CheckBox checkBox9 { get { return pd; } set { pd = value; } }
    private CheckBox checkBox10 { get { return pc; } set { pc = value; } }
    private CheckBox checkBox11 { get { return pb; } set { pb = value; } }
    private CheckBox checkBox12 { get { return pa; } set { pa = value; } }
    private TextBox textBox8 { get { return oy; } set { oy = value; } }
    private ListBox listBox3 { get { return ot; } set { ot = value; } }
    private Button button25 { get { return oq; } set { oq = value; } }
    private Button button26 { get { return op; } set { op = value; } }
    private RadioButton radioButton14 { get { return oo; } set { oo = value; } }
    private RadioButton radioButton15 { get { return om; } set { om = value; } }
    private ComboBox comboBox6 { get { return qx; } set { qx = value; } }
    private Button button27 { get { return qv; } set { qv = value; } }
    private TextBox textBox9 { get { return qt; } set { qt = value; } }
    private RadioButton radioButton16 { get { return qs; } set { qs = value; } }
    private RadioButton radioButton17 { get { return qr; } set { qr = value; } }
    private RadioButton radioButton18 { get { return qq; } set { qq = value; } }
    private RadioButton radioButton19 { get { return qp; } set { qp = value; } }
    private Button button28 { get { return qo; } set { qo = value; } }
    private ComboBox comboBox7 { get { return qm; } set { qm = value; } }
    private GroupBox groupBox1 { get { return qd; } set { qd = value; } }
    private TextBox textBox10 { get { return ry; } set { ry = value; } }
    private Button button29 { get { return qe; } set { qe = value; } }
    private Button button30 { get { return qf; } set { qf = value; } }
    private ComboBox comboBox8 { get { return qg; } set { qg = value; } }
    private DynamicContextMenu contextMenu1 { get { return ht; } set { ht = value; } }
    private ToolStripMenuItem toolStripMenuItem1 { get { return hi; } set { hi = value; } }
    private ToolStripMenuItem toolStripMenuItem2 { get { return hj; } set { hj = value; } }
    private ToolStripMenuItem toolStripMenuItem3 { get { return hk; } set { hk = value; } }
    private ToolStripSeparator toolStripSeparator1 { get { return hl; } set { hl = value; } }
    private ToolStripMenuItem toolStripMenuItem4 { get { return sa; } set { sa = value; } }
    private ToolStripSeparator toolStripSeparator2 { get { return ho; } set { ho = value; } }
    private ToolStripMenuItem toolStripMenuItem5 { get { return hn; } set { hn = value; } }
    private ToolStripMenuItem toolStripMenuItem6 { get { return kg; } set { kg = value; } }
    private ToolStripMenuItem toolStripMenuItem7 { get { return hp; } set { hp = value; } }
    private ToolStripMenuItem toolStripMenuItem8 { get { return hu; } set { hu = value; } }
    private ToolStripMenuItem toolStripMenuItem9 { get { return hv; } set { hv = value; } }
    private ToolStripSeparator toolStripSeparator3 { get { return ia; } set { ia = value; } }
    private ToolStripMenuItem toolStripMenuItem10 { get { return hw; } set { hw = value; } }
    private ToolStripMenuItem toolStripMenuItem11 { get { return hx; } set { hx = value; } }
    private ToolStripSeparator toolStripSeparator4 { get { return ib; } set { ib = value; } }
    private ToolStripMenuItem toolStripMenuItem12 { get { return hy; } set { hy = value; } }
    private ToolStripMenuItem toolStripMenuItem13 { get { return hz; } set { hz = value; } }
    private ToolStripSeparator toolStripSeparator5 { get { return io; } set { io = value; } }
    private ToolStripMenuItem toolStripMenuItem14 { get { return ic; } set { ic = value; } }
    private CheckBox checkBox13 { get { return qb; } set { qb = value; } }
    private Button button31 { get { return kr; } set { kr = value; } }
    private Button button32 { get { return rp; } set { rp = value; } }
    private Button button33 { get { return rq; } set { rq = value; } }
    private CheckBox checkBox14 { get { return rr; } set { rr = value; } }
    private ListBox listBox4 { get { return ru; } set { ru = value; } }
    private Button button34 { get { return re; } set { re = value; } }
    private Button button35 { get { return rf; } set { rf = value; } }
    private Button button36 { get { return rg; } set { rg = value; } }
    private RadioButton radioButton20 { get { return rh; } set { rh = value; } }
    private RadioButton radioButton21 { get { return ri; } set { ri = value; } }
    private Button button37 { get { return rj; } set { rj = value; } }
    private Button button38 { get { return rk; } set { rk = value; } }
    private Button button39 { get { return rl; } set { rl = value; } }
    private Button button40 { get { return rm; } set { rm = value; } }
    private TextBox textBox11 { get { return ra; } set { ra = value; } }
    private TabControl tabControl { get { return qy; } set { qy = value; } }
    private TabPage tabPage1 { get { return qa; } set { qa = value; } }
    private DisplayLabel displayControl1 { get { return qc; } set { qc = value; } }
    private Label label1 { get { return qh; } set { qh = value; } }
    private GroupBox groupBox2 { get { return qi; } set { qi = value; } }
    private Label label2 { get { return qj; } set { qj = value; } }
    private Label label3 { get { return qk; } set { qk = value; } }
    private TextBox textBox12 { get { return ql; } set { ql = value; } }
    private GroupBox groupBox3 { get { return sp; } set { sp = value; } }
    private Button button41 { get { return sq; } set { sq = value; } }
    private CheckBox checkBox15 { get { return sr; } set { sr = value; } }
    private GroupBox groupBox4 { get { return qn; } set { qn = value; } }
    private Label label4 { get { return qu; } set { qu = value; } }
    private AutoFitGridView dataGridView1 { get { return qw; } set { qw = value; } }
    private DynamicContextMenu contextMenu2 { get { return hh; } set { hh = value; } }
    private ToolStripMenuItem toolStripMenuItem15 { get { return id; } set { id = value; } }
    private ToolStripSeparator toolStripSeparator6 { get { return iq; } set { iq = value; } }
    private ToolStripMenuItem toolStripMenuItem16 { get { return ie; } set { ie = value; } }
    private ToolStripMenuItem toolStripMenuItem17 { get { return ig; } set { ig = value; } }
    private ToolStripMenuItem toolStripMenuItem18 { get { return ip; } set { ip = value; } }
    private ToolStripSeparator toolStripSeparator7 { get { return ir; } set { ir = value; } }
    private ToolStripMenuItem toolStripMenuItem19 { get { return hm; } set { hm = value; } }
    private ToolStripMenuItem toolStripMenuItem20 { get { return jl; } set { jl = value; } }
    private ToolStripSeparator toolStripSeparator8 { get { return jn; } set { jn = value; } }
    private ToolStripMenuItem toolStripMenuItem21 { get { return jm; } set { jm = value; } }
    private ToolStripMenuItem toolStripMenuItem22 { get { return jo; } set { jo = value; } }
    private ToolStripMenuItem toolStripMenuItem23 { get { return kh; } set { kh = value; } }
    private ToolStripMenuItem toolStripMenuItem24 { get { return iu; } set { iu = value; } }
    private ToolStripSeparator toolStripSeparator9 { get { return hr; } set { hr = value; } }
    private ToolStripMenuItem toolStripMenuItem25 { get { return ja; } set { ja = value; } }
    private ToolStripMenuItem toolStripMenuItem26 { get { return wb; } set { wb = value; } }
    private ToolStripMenuItem toolStripMenuItem27 { get { return jb; } set { jb = value; } }
    private ToolStripSeparator toolStripSeparator10 { get { return iz; } set { iz = value; } }
    private ToolStripMenuItem toolStripMenuItem28 { get { return iw; } set { iw = value; } }
    private ToolStripMenuItem toolStripMenuItem29 { get { return ix; } set { ix = value; } }
    private ToolStripMenuItem toolStripMenuItem30 { get { return ti; } set { ti = value; } }
    private ToolStripSeparator toolStripSeparator11 { get { return it; } set { it = value; } }
    private ToolStripMenuItem toolStripMenuItem31 { get { return hs; } set { hs = value; } }
    private ToolStripSeparator toolStripSeparator12 { get { return jh; } set { jh = value; } }
    private ToolStripMenuItem toolStripMenuItem32 { get { return iy; } set { iy = value; } }
    private ToolStripMenuItem toolStripMenuItem33 { get { return jp; } set { jp = value; } }
    private ToolStripMenuItem toolStripMenuItem34 { get { return jd; } set { jd = value; } }
    private ToolStripMenuItem toolStripMenuItem35 { get { return kn; } set { kn = value; } }
    private ToolStripMenuItem toolStripMenuItem36 { get { return je; } set { je = value; } }
    private ToolStripMenuItem toolStripMenuItem37 { get { return jg; } set { jg = value; } }
    private ToolStripMenuItem toolStripMenuItem38 { get { return ji; } set { ji = value; } }
    private ToolStripMenuItem toolStripMenuItem39 { get { return jj; } set { jj = value; } }
    private ToolStripSeparator toolStripSeparator13 { get { return jz; } set { jz = value; } }
    private ToolStripMenuItem toolStripMenuItem40 { get { return ju; } set { ju = value; } }
    private ToolStripMenuItem toolStripMenuItem41 { get { return jk; } set { jk = value; } }
    private ToolStripSeparator toolStripSeparator14 { get { return ke; } set { ke = value; } }
    private ToolStripMenuItem toolStripMenuItem42 { get { return jq; } set { jq = value; } }
    private ToolStripMenuItem toolStripMenuItem43 { get { return jr; } set { jr = value; } }
    private ToolStripSeparator toolStripSeparator15 { get { return sb; } set { sb = value; } }
    private ToolStripMenuItem toolStripMenuItem44 { get { return sx; } set { sx = value; } }
    private TabPage tabPage2 { get { return oj; } set { oj = value; } }
    private GroupBox groupBox5 { get { return ok; } set { ok = value; } }
    private CheckBox checkBox16 { get { return tc; } set { tc = value; } }
    private CheckBox checkBox17 { get { return td; } set { td = value; } }
    private Label label5 { get { return te; } set { te = value; } }
    private Label label6 { get { return ol; } set { ol = value; } }
    private Label label7 { get { return os; } set { os = value; } }
    private GroupBox groupBox6 { get { return ou; } set { ou = value; } }
    private CheckedListBox checkedListBox1 { get { return ov; } set { ov = value; } }
    private GroupBox groupBox7 { get { return ow; } set { ow = value; } }
    private RadioButton radioButton22 { get { return tz; } set { tz = value; } }
    private Label label8 { get { return tu; } set { tu = value; } }
    private RadioButton radioButton23 { get { return tv; } set { tv = value; } }
    private Button button42 { get { return tw; } set { tw = value; } }
    private CheckBox checkBox18 { get { return tn; } set { tn = value; } }
    private CheckBox checkBox19 { get { return sl; } set { sl = value; } }
    private CheckBox checkBox20 { get { return sm; } set { sm = value; } }
    private CheckBox checkBox21 { get { return sn; } set { sn = value; } }
    private GroupBox groupBox8 { get { return sh; } set { sh = value; } }
    private RadioButton radioButton24 { get { return si; } set { si = value; } }
    private RadioButton radioButton25 { get { return sj; } set { sj = value; } }
    private TextBox textBox13 { get { return sk; } set { sk = value; } }
    private Label label9 { get { return ox; } set { ox = value; } }
    private Label label10 { get { return oz; } set { oz = value; } }
    private Label label11 { get { return pe; } set { pe = value; } }
    private GroupBox groupBox9 { get { return pf; } set { pf = value; } }
    private Label label12 { get { return pi; } set { pi = value; } }
    private Label label13 { get { return pk; } set { pk = value; } }
    private Label label14 { get { return pp; } set { pp = value; } }
    private Label label15 { get { return pt; } set { pt = value; } }
    private Label label16 { get { return pu; } set { pu = value; } }
    private Label label17 { get { return pv; } set { pv = value; } }
    private Label label18 { get { return py; } set { py = value; } }
    private TabPage tabPage3 { get { return oc; } set { oc = value; } }
    private CheckBox checkBox22 { get { return vs; } set { vs = value; } }
    private Label label19 { get { return vr; } set { vr = value; } }
    private GroupBox groupBox10 { get { return vq; } set { vq = value; } }
    private RadioButton radioButton26 { get { return uw; } set { uw = value; } }
    private ListView listView1 { get { return vo; } set { vo = value; } }
    private ColumnHeader columnHeader1 { get { return vp; } set { vp = value; } }
    private Button button43 { get { return vl; } set { vl = value; } }
    private Button button44 { get { return vm; } set { vm = value; } }
    private Label label20 { get { return tx; } set { tx = value; } }
    private TextBox textBox14 { get { return ty; } set { ty = value; } }
    private Button button45 { get { return sd; } set { sd = value; } }
    private Button button46 { get { return tb; } set { tb = value; } }
    private Button button47 { get { return tr; } set { tr = value; } }
    private Label label21 { get { return qz; } set { qz = value; } }
    private GroupBox groupBox11 { get { return rb; } set { rb = value; } }
    private CheckBox checkBox23 { get { return tt; } set { tt = value; } }
    private RadioButton radioButton27 { get { return rc; } set { rc = value; } }
    private RadioButton radioButton28 { get { return rd; } set { rd = value; } }
    private Label label22 { get { return rn; } set { rn = value; } }
    private Label label23 { get { return rs; } set { rs = value; } }
    private Label label24 { get { return rt; } set { rt = value; } }
    private ListBox listBox5 { get { return ro; } set { ro = value; } }
    private DynamicContextMenu contextMenu3 { get { return jf; } set { jf = value; } }
    private ToolStripMenuItem toolStripMenuItem45 { get { return jv; } set { jv = value; } }
    private ToolStripSeparator toolStripSeparator16 { get { return sf; } set { sf = value; } }
    private ToolStripMenuItem toolStripMenuItem46 { get { return jx; } set { jx = value; } }
    private ToolStripMenuItem toolStripMenuItem47 { get { return jy; } set { jy = value; } }
    private ToolStripMenuItem toolStripMenuItem48 { get { return kf; } set { kf = value; } }
    private ToolStripSeparator toolStripSeparator17 { get { return sw; } set { sw = value; } }
    private ToolStripMenuItem toolStripMenuItem49 { get { return kk; } set { kk = value; } }
    private ToolStripMenuItem toolStripMenuItem50 { get { return kl; } set { kl = value; } }
    private ToolStripSeparator toolStripSeparator18 { get { return tg; } set { tg = value; } }
    private ToolStripMenuItem toolStripMenuItem51 { get { return km; } set { km = value; } }
    private ToolStripSeparator toolStripSeparator19 { get { return vd; } set { vd = value; } }
    private ToolStripMenuItem toolStripMenuItem52 { get { return ko; } set { ko = value; } }
    private ToolStripMenuItem toolStripMenuItem53 { get { return rw; } set { rw = value; } }
    private GroupBox groupBox12 { get { return od; } set { od = value; } }
    private Button button48 { get { return wh; } set { wh = value; } }
    private Label label25 { get { return wg; } set { wg = value; } }
    private ListView listView2 { get { return wd; } set { wd = value; } }
    private ColumnHeader columnHeader2 { get { return we; } set { we = value; } }
    private Label label26 { get { return oh; } set { oh = value; } }
    private TabPage tabPage4 { get { return mp; } set { mp = value; } }
    private GroupBox groupBox13 { get { return mq; } set { mq = value; } }
    private Label label27 { get { return ms; } set { ms = value; } }
    private GroupBox groupBox14 { get { return mv; } set { mv = value; } }
    private TreeView treeView1 { get { return mx; } set { mx = value; } }
    private DynamicContextMenu contextMenu4 { get { return iv; } set { iv = value; } }
    private ToolStripMenuItem toolStripMenuItem54 { get { return rx; } set { rx = value; } }
    private ToolStripMenuItem toolStripMenuItem55 { get { return rz; } set { rz = value; } }
    private ToolStripSeparator toolStripSeparator20 { get { return vj; } set { vj = value; } }
    private ToolStripMenuItem toolStripMenuItem56 { get { return sc; } set { sc = value; } }
    private ToolStripMenuItem toolStripMenuItem57 { get { return se; } set { se = value; } }
    private ToolStripMenuItem toolStripMenuItem58 { get { return sg; } set { sg = value; } }
    private ToolStripSeparator toolStripSeparator21 { get { return vt; } set { vt = value; } }
    private ToolStripMenuItem toolStripMenuItem59 { get { return sv; } set { sv = value; } }
    private GroupBox groupBox15 { get { return my; } set { my = value; } }
    private Button button49 { get { return sy; } set { sy = value; } }
    private Button button50 { get { return sz; } set { sz = value; } }
    private Label label28 { get { return mz; } set { mz = value; } }
    private Label label29 { get { return na; } set { na = value; } }
    private Label label30 { get { return nb; } set { nb = value; } }
    private CheckBox checkBox24 { get { return nh; } set { nh = value; } }
    private Label label31 { get { return ni; } set { ni = value; } }
    private Label label32 { get { return nk; } set { nk = value; } }
    private Label label33 { get { return nn; } set { nn = value; } }
    private Label label34 { get { return ns; } set { ns = value; } }
    private Label label35 { get { return nw; } set { nw = value; } }
    private ListBox listBox6 { get { return nx; } set { nx = value; } }
    private DynamicContextMenu contextMenu5 { get { return jc; } set { jc = value; } }
    private ToolStripMenuItem toolStripMenuItem60 { get { return th; } set { th = value; } }
    private ToolStripMenuItem toolStripMenuItem61 { get { return tk; } set { tk = value; } }
    private ToolStripMenuItem toolStripMenuItem62 { get { return tl; } set { tl = value; } }
    private Label label36 { get { return ny; } set { ny = value; } }
    private ComboBox comboBox9 { get { return nz; } set { nz = value; } }
    private Label label37 { get { return oa; } set { oa = value; } }
    private TabPage tabPage5 { get { return lf; } set { lf = value; } }
    private GroupBox groupBox16 { get { return lg; } set { lg = value; } }
    private GroupBox groupBox17 { get { return lh; } set { lh = value; } }
    private CheckBox checkBox25 { get { return tq; } set { tq = value; } }
    private CheckBox checkBox26 { get { return tp; } set { tp = value; } }
    private GroupBox groupBox18 { get { return lx; } set { lx = value; } }
    private Label label38 { get { return st; } set { st = value; } }
    private TextBox textBox15 { get { return su; } set { su = value; } }
    private GroupBox groupBox19 { get { return ls; } set { ls = value; } }
    private Label label39 { get { return lt; } set { lt = value; } }
    private RadioButton radioButton29 { get { return lv; } set { lv = value; } }
    private RadioButton radioButton30 { get { return lw; } set { lw = value; } }
    private ProgressBar progressBar1 { get { return li; } set { li = value; } }
    private GroupBox groupBox20 { get { return lj; } set { lj = value; } }
    private CheckBox checkBox27 { get { return to; } set { to = value; } }
    private Label label40 { get { return ln; } set { ln = value; } }
    private Label label41 { get { return mc; } set { mc = value; } }
    private TreeView treeView2 { get { return mh; } set { mh = value; } }
    private DynamicContextMenu contextMenu6 { get { return ih; } set { ih = value; } }
    private ToolStripMenuItem toolStripMenuItem63 { get { return tm; } set { tm = value; } }
    private ToolStripMenuItem toolStripMenuItem64 { get { return vf; } set { vf = value; } }
    private ToolStripSeparator toolStripSeparator22 { get { return js; } set { js = value; } }
    private ToolStripMenuItem toolStripMenuItem65 { get { return ii; } set { ii = value; } }
    private ToolStripMenuItem toolStripMenuItem66 { get { return ij; } set { ij = value; } }
    private ToolStripMenuItem toolStripMenuItem67 { get { return ik; } set { ik = value; } }
    private ToolStripSeparator toolStripSeparator23 { get { return il; } set { il = value; } }
    private ToolStripMenuItem toolStripMenuItem68 { get { return im; } set { im = value; } }
    private Label label42 { get { return mj; } set { mj = value; } }
    private GroupBox groupBox21 { get { return mk; } set { mk = value; } }
    private TreeView treeView3 { get { return mo; } set { mo = value; } }
    private DynamicContextMenu contextMenu7 { get { return jt; } set { jt = value; } }
    private ToolStripMenuItem toolStripMenuItem69 { get { return vi; } set { vi = value; } }
    private ToolStripSeparator toolStripSeparator24 { get { return vw; } set { vw = value; } }
    private ToolStripMenuItem toolStripMenuItem70 { get { return vk; } set { vk = value; } }
    private ToolStripSeparator toolStripSeparator25 { get { return wc; } set { wc = value; } }
    private ToolStripMenuItem toolStripMenuItem71 { get { return vu; } set { vu = value; } }
    private ToolStripMenuItem toolStripMenuItem72 { get { return vv; } set { vv = value; } }
    private ToolStripSeparator toolStripSeparator26 { get { return jw; } set { jw = value; } }
    private ToolStripMenuItem toolStripMenuItem73 { get { return ss; } set { ss = value; } }
    private ToolStripMenuItem toolStripMenuItem74 { get { return kp; } set { kp = value; } }
    private TabPage tabPage6 { get { return ua; } set { ua = value; } }
    private GroupBox groupBox22 { get { return ub; } set { ub = value; } }
    private Label label43 { get { return vn; } set { vn = value; } }
    private Button button51 { get { return vc; } set { vc = value; } }
    private LinkLabel linkLabel2 { get { return vh; } set { vh = value; } }
    private CheckBox checkBox28 { get { return vg; } set { vg = value; } }
    private Label label44 { get { return uz; } set { uz = value; } }
    private Button button52 { get { return va; } set { va = value; } }
    private Button button53 { get { return vb; } set { vb = value; } }
    private ComboBox comboBox10 { get { return uy; } set { uy = value; } }
    private GroupBox groupBox23 { get { return ux; } set { ux = value; } }
    private TextBox textBox16 { get { return uf; } set { uf = value; } }
    private Label label45 { get { return uh; } set { uh = value; } }
    private Label label46 { get { return ui; } set { ui = value; } }
    private TextBox textBox17 { get { return ug; } set { ug = value; } }
    private CheckBox checkBox29 { get { return uc; } set { uc = value; } }
    private Label label47 { get { return ud; } set { ud = value; } }
    private ListBox listBox7 { get { return ue; } set { ue = value; } }
    private RadioButton radioButton31 { get { return uj; } set { uj = value; } }
    private RadioButton radioButton32 { get { return uk; } set { uk = value; } }
    private Button button54 { get { return ul; } set { ul = value; } }
    private Label label48 { get { return um; } set { um = value; } }
    private Label label49 { get { return un; } set { un = value; } }
    private Label label50 { get { return uo; } set { uo = value; } }
    private Button button55 { get { return up; } set { up = value; } }
    private Label label51 { get { return uq; } set { uq = value; } }
    private Label label52 { get { return ur; } set { ur = value; } }
    private Label label53 { get { return us; } set { us = value; } }
    private TrackBar trackBar1 { get { return ut; } set { ut = value; } }
    private TrackBar trackBar2 { get { return uu; } set { uu = value; } }
    private TrackBar trackBar3 { get { return uv; } set { uv = value; } }
    private TabPage tabPage7 { get { return ld; } set { ld = value; } }
    private RicherTextBox.RicherTextBox richerTextBox1 { get { return le; } set { le = value; } }
    private TabPage tabPage8 { get { return kq; } set { kq = value; } }
    private Button button56 { get { return ts; } set { ts = value; } }
    private LinkLabel linkLabel3 { get { return tf; } set { tf = value; } }
    private Button button57 { get { return wl; } set { wl = value; } }
    private Button button58 { get { return wm; } set { wm = value; } }
    private Button button59 { get { return wn; } set { wn = value; } }
    private Label label54 { get { return kv; } set { kv = value; } }
    private Label label55 { get { return kw; } set { kw = value; } }
    private Label label56 { get { return kx; } set { kx = value; } }
    private PictureBox pictureBox1 { get { return ky; } set { ky = value; } }
    private Label label57 { get { return kz; } set { kz = value; } }
    private Label label58 { get { return la; } set { la = value; } }
    private Label label59 { get { return lb; } set { lb = value; } }
    private Label label60 { get { return lc; } set { lc = value; } }
    private StatusStrip statusStrip1 { get { return ka; } set { ka = value; } }
    private ToolStripStatusLabel toolStripStatusLabel1 { get { return kb; } set { kb = value; } }
    private ToolStripStatusLabel toolStripStatusLabel2 { get { return kc; } set { kc = value; } }
    private ToolStripStatusLabel toolStripStatusLabel3 { get { return kd; } set { kd = value; } }
    private ToolStripStatusLabel toolStripStatusLabel4 { get { return kj; } set { kj = value; } }
    private ToolStripProgressBar toolStripProgressBar1 { get { return wa; } set { wa = value; } }
    private Timer timer1 { get { return ki; } set { ki = value; } }
    private Timer timer2 { get { return so; } set { so = value; } }
    private ErrorProvider errorProvider1 { get { return ta; } set { ta = value; } }
    private Timer timer3 { get { return tj; } set { tj = value; } }
    private ToolTip balloonToolTip { get { return vz; } set { vz = value; } }
    private OpenFileDialog openFileDialog1 { get { return wf; } set { wf = value; } }
    private DynamicContextMenu contextMenu8 { get { return rv; } set { rv = value; } }
    private ToolStripMenuItem toolStripMenuItem75 { get { return vx; } set { vx = value; } }
    private ToolStripMenuItem toolStripMenuItem76 { get { return vy; } set { vy = value; } }
    private ToolStripSeparator toolStripSeparator27 { get { return wk; } set { wk = value; } }
    private ToolStripMenuItem toolStripMenuItem77 { get { return wi; } set { wi = value; } }
    private ToolStripMenuItem toolStripMenuItem78 { get { return wj; } set { wj = value; } }

    #endregion

    /// <summary>
    /// Builds every control, then resumes layout only after all children are added and sized.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(Q));
      DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
      toolTip = new ToolTip(components);
      linkLabel1 = new LinkLabel();
      button1 = new Button();
      button2 = new Button();
      radioButton1 = new RadioButton();
      radioButton2 = new RadioButton();
      radioButton3 = new RadioButton();
      comboBox1 = new ComboBox();
      button3 = new Button();
      button4 = new Button();
      button5 = new Button();
      comboBox2 = new ComboBox();
      button6 = new Button();
      button7 = new Button();
      button8 = new Button();
      button9 = new Button();
      textBox1 = new TextBox();
      checkBox1 = new CheckBox();
      checkBox2 = new CheckBox();
      checkBox3 = new CheckBox();
      textBox2 = new TextBox();
      radioButton4 = new RadioButton();
      radioButton5 = new RadioButton();
      checkBox4 = new CheckBox();
      comboBox3 = new ComboBox();
      radioButton6 = new RadioButton();
      radioButton7 = new RadioButton();
      textBox3 = new TextBox();
      button10 = new Button();
      button11 = new Button();
      button12 = new Button();
      button13 = new Button();
      button14 = new Button();
      button15 = new Button();
      textBox4 = new TextBox();
      radioButton8 = new RadioButton();
      button16 = new Button();
      checkBox5 = new CheckBox();
      button17 = new Button();
      comboBox4 = new ComboBox();
      button18 = new Button();
      checkBox6 = new CheckBox();
      textBox5 = new TextBox();
      checkBox7 = new CheckBox();
      listBox1 = new ListBox();
      button19 = new Button();
      button20 = new Button();
      button21 = new Button();
      listBox2 = new ListBox();
      button22 = new Button();
      button23 = new Button();
      radioButton9 = new RadioButton();
      radioButton10 = new RadioButton();
      textBox6 = new TextBox();
      button24 = new Button();
      checkBox8 = new CheckBox();
      radioButton11 = new RadioButton();
      comboBox5 = new ComboBox();
      textBox7 = new TextBox();
      radioButton12 = new RadioButton();
      radioButton13 = new RadioButton();
      checkBox9 = new CheckBox();
      checkBox10 = new CheckBox();
      checkBox11 = new CheckBox();
      checkBox12 = new CheckBox();
      textBox8 = new TextBox();
      listBox3 = new ListBox();
      button25 = new Button();
      button26 = new Button();
      radioButton14 = new RadioButton();
      radioButton15 = new RadioButton();
      comboBox6 = new ComboBox();
      button27 = new Button();
      textBox9 = new TextBox();
      radioButton16 = new RadioButton();
      radioButton17 = new RadioButton();
      radioButton18 = new RadioButton();
      radioButton19 = new RadioButton();
      button28 = new Button();
      comboBox7 = new ComboBox();
      groupBox1 = new GroupBox();
      textBox10 = new TextBox();
      button29 = new Button();
      button30 = new Button();
      comboBox8 = new ComboBox();
      contextMenu1 = new DynamicContextMenu(components);
      toolStripMenuItem1 = new ToolStripMenuItem();
      toolStripMenuItem2 = new ToolStripMenuItem();
      toolStripMenuItem3 = new ToolStripMenuItem();
      toolStripSeparator1 = new ToolStripSeparator();
      toolStripMenuItem4 = new ToolStripMenuItem();
      toolStripSeparator2 = new ToolStripSeparator();
      toolStripMenuItem5 = new ToolStripMenuItem();
      toolStripMenuItem6 = new ToolStripMenuItem();
      toolStripMenuItem7 = new ToolStripMenuItem();
      toolStripMenuItem8 = new ToolStripMenuItem();
      toolStripMenuItem9 = new ToolStripMenuItem();
      toolStripSeparator3 = new ToolStripSeparator();
      toolStripMenuItem10 = new ToolStripMenuItem();
      toolStripMenuItem11 = new ToolStripMenuItem();
      toolStripSeparator4 = new ToolStripSeparator();
      toolStripMenuItem12 = new ToolStripMenuItem();
      toolStripMenuItem13 = new ToolStripMenuItem();
      toolStripSeparator5 = new ToolStripSeparator();
      toolStripMenuItem14 = new ToolStripMenuItem();
      checkBox13 = new CheckBox();
      button31 = new Button();
      button32 = new Button();
      button33 = new Button();
      checkBox14 = new CheckBox();
      listBox4 = new ListBox();
      button34 = new Button();
      button35 = new Button();
      button36 = new Button();
      radioButton20 = new RadioButton();
      radioButton21 = new RadioButton();
      button37 = new Button();
      button38 = new Button();
      button39 = new Button();
      button40 = new Button();
      textBox11 = new TextBox();
      tabControl = new TabControl();
      tabPage1 = new TabPage();
      displayControl1 = new DisplayLabel();
      label1 = new Label();
      groupBox2 = new GroupBox();
      label2 = new Label();
      label3 = new Label();
      textBox12 = new TextBox();
      groupBox3 = new GroupBox();
      button41 = new Button();
      checkBox15 = new CheckBox();
      groupBox4 = new GroupBox();
      label4 = new Label();
      dataGridView1 = new AutoFitGridView();
      contextMenu2 = new DynamicContextMenu(components);
      toolStripMenuItem15 = new ToolStripMenuItem();
      toolStripSeparator6 = new ToolStripSeparator();
      toolStripMenuItem16 = new ToolStripMenuItem();
      toolStripMenuItem17 = new ToolStripMenuItem();
      toolStripMenuItem18 = new ToolStripMenuItem();
      toolStripSeparator7 = new ToolStripSeparator();
      toolStripMenuItem19 = new ToolStripMenuItem();
      toolStripMenuItem20 = new ToolStripMenuItem();
      toolStripSeparator8 = new ToolStripSeparator();
      toolStripMenuItem21 = new ToolStripMenuItem();
      toolStripMenuItem22 = new ToolStripMenuItem();
      toolStripMenuItem23 = new ToolStripMenuItem();
      toolStripMenuItem24 = new ToolStripMenuItem();
      toolStripSeparator9 = new ToolStripSeparator();
      toolStripMenuItem25 = new ToolStripMenuItem();
      toolStripMenuItem26 = new ToolStripMenuItem();
      toolStripMenuItem27 = new ToolStripMenuItem();
      toolStripSeparator10 = new ToolStripSeparator();
      toolStripMenuItem28 = new ToolStripMenuItem();
      toolStripMenuItem29 = new ToolStripMenuItem();
      toolStripMenuItem30 = new ToolStripMenuItem();
      toolStripSeparator11 = new ToolStripSeparator();
      toolStripMenuItem31 = new ToolStripMenuItem();
      toolStripSeparator12 = new ToolStripSeparator();
      toolStripMenuItem32 = new ToolStripMenuItem();
      toolStripMenuItem33 = new ToolStripMenuItem();
      toolStripMenuItem34 = new ToolStripMenuItem();
      toolStripMenuItem35 = new ToolStripMenuItem();
      toolStripMenuItem36 = new ToolStripMenuItem();
      toolStripMenuItem37 = new ToolStripMenuItem();
      toolStripMenuItem38 = new ToolStripMenuItem();
      toolStripMenuItem39 = new ToolStripMenuItem();
      toolStripSeparator13 = new ToolStripSeparator();
      toolStripMenuItem40 = new ToolStripMenuItem();
      toolStripMenuItem41 = new ToolStripMenuItem();
      toolStripSeparator14 = new ToolStripSeparator();
      toolStripMenuItem42 = new ToolStripMenuItem();
      toolStripMenuItem43 = new ToolStripMenuItem();
      toolStripSeparator15 = new ToolStripSeparator();
      toolStripMenuItem44 = new ToolStripMenuItem();
      tabPage2 = new TabPage();
      groupBox5 = new GroupBox();
      checkBox16 = new CheckBox();
      checkBox17 = new CheckBox();
      label5 = new Label();
      label6 = new Label();
      label7 = new Label();
      groupBox6 = new GroupBox();
      checkedListBox1 = new CheckedListBox();
      groupBox7 = new GroupBox();
      radioButton22 = new RadioButton();
      label8 = new Label();
      radioButton23 = new RadioButton();
      button42 = new Button();
      checkBox18 = new CheckBox();
      checkBox19 = new CheckBox();
      checkBox20 = new CheckBox();
      checkBox21 = new CheckBox();
      groupBox8 = new GroupBox();
      radioButton24 = new RadioButton();
      radioButton25 = new RadioButton();
      textBox13 = new TextBox();
      label9 = new Label();
      label10 = new Label();
      label11 = new Label();
      groupBox9 = new GroupBox();
      label12 = new Label();
      label13 = new Label();
      label14 = new Label();
      label15 = new Label();
      label16 = new Label();
      label17 = new Label();
      label18 = new Label();
      tabPage3 = new TabPage();
      checkBox22 = new CheckBox();
      label19 = new Label();
      groupBox10 = new GroupBox();
      radioButton26 = new RadioButton();
      listView1 = new ListView();
      columnHeader1 = new ColumnHeader();
      button43 = new Button();
      button44 = new Button();
      label20 = new Label();
      textBox14 = new TextBox();
      button45 = new Button();
      button46 = new Button();
      button47 = new Button();
      label21 = new Label();
      groupBox11 = new GroupBox();
      checkBox23 = new CheckBox();
      radioButton27 = new RadioButton();
      radioButton28 = new RadioButton();
      label22 = new Label();
      label23 = new Label();
      label24 = new Label();
      listBox5 = new ListBox();
      contextMenu3 = new DynamicContextMenu(components);
      toolStripMenuItem45 = new ToolStripMenuItem();
      toolStripSeparator16 = new ToolStripSeparator();
      toolStripMenuItem46 = new ToolStripMenuItem();
      toolStripMenuItem47 = new ToolStripMenuItem();
      toolStripMenuItem48 = new ToolStripMenuItem();
      toolStripSeparator17 = new ToolStripSeparator();
      toolStripMenuItem49 = new ToolStripMenuItem();
      toolStripMenuItem50 = new ToolStripMenuItem();
      toolStripSeparator18 = new ToolStripSeparator();
      toolStripMenuItem51 = new ToolStripMenuItem();
      toolStripSeparator19 = new ToolStripSeparator();
      toolStripMenuItem52 = new ToolStripMenuItem();
      toolStripMenuItem53 = new ToolStripMenuItem();
      groupBox12 = new GroupBox();
      button48 = new Button();
      label25 = new Label();
      listView2 = new ListView();
      columnHeader2 = new ColumnHeader();
      label26 = new Label();
      tabPage4 = new TabPage();
      groupBox13 = new GroupBox();
      label27 = new Label();
      groupBox14 = new GroupBox();
      treeView1 = new TreeView();
      contextMenu4 = new DynamicContextMenu(components);
      toolStripMenuItem54 = new ToolStripMenuItem();
      toolStripMenuItem55 = new ToolStripMenuItem();
      toolStripSeparator20 = new ToolStripSeparator();
      toolStripMenuItem56 = new ToolStripMenuItem();
      toolStripMenuItem57 = new ToolStripMenuItem();
      toolStripMenuItem58 = new ToolStripMenuItem();
      toolStripSeparator21 = new ToolStripSeparator();
      toolStripMenuItem59 = new ToolStripMenuItem();
      groupBox15 = new GroupBox();
      button49 = new Button();
      button50 = new Button();
      label28 = new Label();
      label29 = new Label();
      label30 = new Label();
      checkBox24 = new CheckBox();
      label31 = new Label();
      label32 = new Label();
      label33 = new Label();
      label34 = new Label();
      label35 = new Label();
      listBox6 = new ListBox();
      contextMenu5 = new DynamicContextMenu(components);
      toolStripMenuItem60 = new ToolStripMenuItem();
      toolStripMenuItem61 = new ToolStripMenuItem();
      toolStripMenuItem62 = new ToolStripMenuItem();
      label36 = new Label();
      comboBox9 = new ComboBox();
      label37 = new Label();
      tabPage5 = new TabPage();
      groupBox16 = new GroupBox();
      groupBox17 = new GroupBox();
      checkBox25 = new CheckBox();
      checkBox26 = new CheckBox();
      groupBox18 = new GroupBox();
      label38 = new Label();
      textBox15 = new TextBox();
      groupBox19 = new GroupBox();
      label39 = new Label();
      radioButton29 = new RadioButton();
      radioButton30 = new RadioButton();
      progressBar1 = new ProgressBar();
      groupBox20 = new GroupBox();
      checkBox27 = new CheckBox();
      label40 = new Label();
      label41 = new Label();
      treeView2 = new TreeView();
      contextMenu6 = new DynamicContextMenu(components);
      toolStripMenuItem63 = new ToolStripMenuItem();
      toolStripMenuItem64 = new ToolStripMenuItem();
      toolStripSeparator22 = new ToolStripSeparator();
      toolStripMenuItem65 = new ToolStripMenuItem();
      toolStripMenuItem66 = new ToolStripMenuItem();
      toolStripMenuItem67 = new ToolStripMenuItem();
      toolStripSeparator23 = new ToolStripSeparator();
      toolStripMenuItem68 = new ToolStripMenuItem();
      label42 = new Label();
      groupBox21 = new GroupBox();
      treeView3 = new TreeView();
      contextMenu7 = new DynamicContextMenu(components);
      toolStripMenuItem69 = new ToolStripMenuItem();
      toolStripSeparator24 = new ToolStripSeparator();
      toolStripMenuItem70 = new ToolStripMenuItem();
      toolStripSeparator25 = new ToolStripSeparator();
      toolStripMenuItem71 = new ToolStripMenuItem();
      toolStripMenuItem72 = new ToolStripMenuItem();
      toolStripSeparator26 = new ToolStripSeparator();
      toolStripMenuItem73 = new ToolStripMenuItem();
      toolStripMenuItem74 = new ToolStripMenuItem();
      tabPage6 = new TabPage();
      groupBox22 = new GroupBox();
      label43 = new Label();
      button51 = new Button();
      linkLabel2 = new LinkLabel();
      checkBox28 = new CheckBox();
      label44 = new Label();
      button52 = new Button();
      button53 = new Button();
      comboBox10 = new ComboBox();
      groupBox23 = new GroupBox();
      textBox16 = new TextBox();
      label45 = new Label();
      label46 = new Label();
      textBox17 = new TextBox();
      checkBox29 = new CheckBox();
      label47 = new Label();
      listBox7 = new ListBox();
      radioButton31 = new RadioButton();
      radioButton32 = new RadioButton();
      button54 = new Button();
      label48 = new Label();
      label49 = new Label();
      label50 = new Label();
      button55 = new Button();
      label51 = new Label();
      label52 = new Label();
      label53 = new Label();
      trackBar1 = new TrackBar();
      trackBar2 = new TrackBar();
      trackBar3 = new TrackBar();
      tabPage7 = new TabPage();
      richerTextBox1 = new RicherTextBox.RicherTextBox();
      tabPage8 = new TabPage();
      button56 = new Button();
      linkLabel3 = new LinkLabel();
      button57 = new Button();
      button58 = new Button();
      button59 = new Button();
      label54 = new Label();
      label55 = new Label();
      label56 = new Label();
      pictureBox1 = new PictureBox();
      label57 = new Label();
      label58 = new Label();
      label59 = new Label();
      label60 = new Label();
      statusStrip1 = new StatusStrip();
      toolStripStatusLabel1 = new ToolStripStatusLabel();
      toolStripStatusLabel2 = new ToolStripStatusLabel();
      toolStripStatusLabel3 = new ToolStripStatusLabel();
      toolStripStatusLabel4 = new ToolStripStatusLabel();
      toolStripProgressBar1 = new ToolStripProgressBar();
      timer1 = new Timer(components);
      timer2 = new Timer(components);
      errorProvider1 = new ErrorProvider(components);
      timer3 = new Timer(components);
      balloonToolTip = new ToolTip(components);
      openFileDialog1 = new OpenFileDialog();
      contextMenu8 = new DynamicContextMenu(components);
      toolStripMenuItem75 = new ToolStripMenuItem();
      toolStripMenuItem76 = new ToolStripMenuItem();
      toolStripSeparator27 = new ToolStripSeparator();
      toolStripMenuItem77 = new ToolStripMenuItem();
      toolStripMenuItem78 = new ToolStripMenuItem();
      groupBox1.SuspendLayout();
      contextMenu1.SuspendLayout();
      tabControl.SuspendLayout();
      tabPage1.SuspendLayout();
      groupBox2.SuspendLayout();
      groupBox3.SuspendLayout();
      groupBox4.SuspendLayout();
      ((ISupportInitialize)(dataGridView1)).BeginInit();
      contextMenu2.SuspendLayout();
      tabPage2.SuspendLayout();
      groupBox5.SuspendLayout();
      groupBox6.SuspendLayout();
      groupBox7.SuspendLayout();
      groupBox8.SuspendLayout();
      groupBox9.SuspendLayout();
      tabPage3.SuspendLayout();
      groupBox10.SuspendLayout();
      groupBox11.SuspendLayout();
      contextMenu3.SuspendLayout();
      groupBox12.SuspendLayout();
      tabPage4.SuspendLayout();
      groupBox13.SuspendLayout();
      groupBox14.SuspendLayout();
      contextMenu4.SuspendLayout();
      groupBox15.SuspendLayout();
      contextMenu5.SuspendLayout();
      tabPage5.SuspendLayout();
      groupBox16.SuspendLayout();
      groupBox17.SuspendLayout();
      groupBox18.SuspendLayout();
      groupBox19.SuspendLayout();
      groupBox20.SuspendLayout();
      contextMenu6.SuspendLayout();
      groupBox21.SuspendLayout();
      contextMenu7.SuspendLayout();
      tabPage6.SuspendLayout();
      groupBox22.SuspendLayout();
      groupBox23.SuspendLayout();
      ((ISupportInitialize)(trackBar1)).BeginInit();
      ((ISupportInitialize)(trackBar2)).BeginInit();
      ((ISupportInitialize)(trackBar3)).BeginInit();
      tabPage7.SuspendLayout();
      tabPage8.SuspendLayout();
      ((ISupportInitialize)(pictureBox1)).BeginInit();
      statusStrip1.SuspendLayout();
      ((ISupportInitialize)(errorProvider1)).BeginInit();
      contextMenu8.SuspendLayout();
      SuspendLayout();
      toolTip.AutoPopDelay = 8000;
      toolTip.InitialDelay = 1000;
      toolTip.ReshowDelay = 500;
      linkLabel1.AutoSize = true;
      linkLabel1.Font = new System.Drawing.Font(IH.A(410), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      linkLabel1.Location = new System.Drawing.Point(25, 192);
      linkLabel1.Name = IH.A(33987);
      linkLabel1.Size = new System.Drawing.Size(230, 23);
      linkLabel1.TabIndex = 6;
      linkLabel1.TabStop = true;
      linkLabel1.Text = IH.A(22692);
      toolTip.SetToolTip(linkLabel1, IH.A(34008));
      linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(FeedbackLink_LinkClicked);
      button1.Location = new System.Drawing.Point(13, 372);
      button1.Name = IH.A(34047);
      button1.Size = new System.Drawing.Size(54, 25);
      button1.TabIndex = 8;
      button1.Text = IH.A(34062);
      toolTip.SetToolTip(button1, IH.A(34071));
      button1.UseVisualStyleBackColor = true;
      button1.Click += new System.EventHandler(EC);
      button2.Location = new System.Drawing.Point(80, 372);
      button2.Name = IH.A(34158);
      button2.Size = new System.Drawing.Size(115, 25);
      button2.TabIndex = 9;
      button2.Text = IH.A(34193);
      toolTip.SetToolTip(button2, IH.A(34226));
      button2.UseVisualStyleBackColor = true;
      button2.Click += new System.EventHandler(CheckForUpdatesButton_Click);
      radioButton1.AutoSize = true;
      radioButton1.Location = new System.Drawing.Point(14, 15);
      radioButton1.Name = IH.A(34319);
      radioButton1.Size = new System.Drawing.Size(91, 17);
      radioButton1.TabIndex = 0;
      radioButton1.Text = IH.A(34340);
      toolTip.SetToolTip(radioButton1, IH.A(34369));
      radioButton1.UseVisualStyleBackColor = true;
      radioButton1.Click += new System.EventHandler(HG);
      radioButton2.AutoSize = true;
      radioButton2.Location = new System.Drawing.Point(111, 15);
      radioButton2.Name = IH.A(34446);
      radioButton2.Size = new System.Drawing.Size(75, 17);
      radioButton2.TabIndex = 1;
      radioButton2.Text = IH.A(34467);
      toolTip.SetToolTip(radioButton2, IH.A(34488));
      radioButton2.UseVisualStyleBackColor = true;
      radioButton2.Click += new System.EventHandler(IG);
      radioButton3.AutoSize = true;
      radioButton3.Checked = true;
      radioButton3.Location = new System.Drawing.Point(192, 15);
      radioButton3.Name = IH.A(34557);
      radioButton3.Size = new System.Drawing.Size(75, 17);
      radioButton3.TabIndex = 2;
      radioButton3.TabStop = true;
      radioButton3.Text = IH.A(34578);
      toolTip.SetToolTip(radioButton3, IH.A(34599));
      radioButton3.UseVisualStyleBackColor = true;
      radioButton3.Click += new System.EventHandler(JG);
      comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      comboBox1.FormattingEnabled = true;
      comboBox1.Location = new System.Drawing.Point(10, 34);
      comboBox1.Name = IH.A(34668);
      comboBox1.Size = new System.Drawing.Size(292, 21);
      comboBox1.TabIndex = 1;
      toolTip.SetToolTip(comboBox1, IH.A(34697));
      button3.Location = new System.Drawing.Point(10, 101);
      button3.Name = IH.A(34778);
      button3.Size = new System.Drawing.Size(122, 23);
      button3.TabIndex = 3;
      button3.Text = IH.A(34815);
      toolTip.SetToolTip(button3, IH.A(34854));
      button3.UseVisualStyleBackColor = true;
      button3.Click += new System.EventHandler(KG);
      button4.Enabled = false;
      button4.Location = new System.Drawing.Point(150, 101);
      button4.Name = IH.A(35232);
      button4.Size = new System.Drawing.Size(81, 23);
      button4.TabIndex = 4;
      button4.Text = IH.A(35279);
      toolTip.SetToolTip(button4, IH.A(35306));
      button4.UseVisualStyleBackColor = true;
      button4.Click += new System.EventHandler(LG);
      button5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      button5.Location = new System.Drawing.Point(10, 364);
      button5.Name = IH.A(35403);
      button5.Size = new System.Drawing.Size(160, 23);
      button5.TabIndex = 15;
      button5.Text = IH.A(35462);
      toolTip.SetToolTip(button5, IH.A(35499));
      button5.UseVisualStyleBackColor = true;
      button5.Click += new System.EventHandler(OG);
      comboBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      comboBox2.Font = new System.Drawing.Font(IH.A(35767), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      comboBox2.FormattingEnabled = true;
      comboBox2.Location = new System.Drawing.Point(11, 289);
      comboBox2.Name = IH.A(35792);
      comboBox2.Size = new System.Drawing.Size(159, 23);
      comboBox2.TabIndex = 13;
      toolTip.SetToolTip(comboBox2, IH.A(35831));
      comboBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(I);
      button6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      button6.Location = new System.Drawing.Point(165, 239);
      button6.Name = IH.A(36043);
      button6.Size = new System.Drawing.Size(67, 25);
      button6.TabIndex = 9;
      button6.Text = IH.A(36078);
      toolTip.SetToolTip(button6, IH.A(36087));
      button6.UseVisualStyleBackColor = true;
      button6.Click += new System.EventHandler(OpenFile);
      button7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      button7.Location = new System.Drawing.Point(240, 239);
      button7.Name = IH.A(36289);
      button7.Size = new System.Drawing.Size(67, 25);
      button7.TabIndex = 10;
      button7.Text = IH.A(36324);
      toolTip.SetToolTip(button7, IH.A(36333));
      button7.UseVisualStyleBackColor = true;
      button7.Click += new System.EventHandler(SaveFile);
      button8.Location = new System.Drawing.Point(240, 101);
      button8.Name = IH.A(36454);
      button8.Size = new System.Drawing.Size(66, 23);
      button8.TabIndex = 5;
      button8.Text = IH.A(36493);
      toolTip.SetToolTip(button8, IH.A(36514));
      button8.UseVisualStyleBackColor = true;
      button8.Click += new System.EventHandler(MG);
      button9.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      button9.Location = new System.Drawing.Point(10, 239);
      button9.Name = IH.A(36597);
      button9.Size = new System.Drawing.Size(149, 25);
      button9.TabIndex = 8;
      button9.Text = IH.A(36626);
      toolTip.SetToolTip(button9, resources.GetString(IH.A(36675)));
      button9.UseVisualStyleBackColor = true;
      button9.Click += new System.EventHandler(BuildTransitionOrFX);
      textBox1.Location = new System.Drawing.Point(169, 12);
      textBox1.Name = IH.A(36720);
      textBox1.Size = new System.Drawing.Size(48, 21);
      textBox1.TabIndex = 2;
      textBox1.Text = IH.A(36759);
      textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      toolTip.SetToolTip(textBox1, IH.A(36766));
      textBox1.Leave += new System.EventHandler(JE);
      checkBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      checkBox1.AutoSize = true;
      checkBox1.Location = new System.Drawing.Point(8, -1);
      checkBox1.Name = IH.A(36847);
      checkBox1.Size = new System.Drawing.Size(122, 17);
      checkBox1.TabIndex = 0;
      checkBox1.Text = IH.A(36890);
      toolTip.SetToolTip(checkBox1, IH.A(36931));
      checkBox1.UseVisualStyleBackColor = true;
      checkBox1.Click += new System.EventHandler(LE);
      checkBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      checkBox2.AutoSize = true;
      checkBox2.Checked = true;
      checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
      checkBox2.Enabled = false;
      checkBox2.Location = new System.Drawing.Point(15, 43);
      checkBox2.Name = IH.A(37251);
      checkBox2.Size = new System.Drawing.Size(109, 17);
      checkBox2.TabIndex = 2;
      checkBox2.Text = IH.A(37280);
      toolTip.SetToolTip(checkBox2, IH.A(37317));
      checkBox2.UseVisualStyleBackColor = true;
      checkBox3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      checkBox3.AutoSize = true;
      checkBox3.Enabled = false;
      checkBox3.Location = new System.Drawing.Point(15, 64);
      checkBox3.Name = IH.A(37585);
      checkBox3.Size = new System.Drawing.Size(103, 17);
      checkBox3.TabIndex = 3;
      checkBox3.Text = IH.A(37610);
      toolTip.SetToolTip(checkBox3, IH.A(37643));
      checkBox3.UseVisualStyleBackColor = true;
      textBox2.Location = new System.Drawing.Point(153, 84);
      textBox2.Name = IH.A(37917);
      textBox2.Size = new System.Drawing.Size(48, 21);
      textBox2.TabIndex = 7;
      textBox2.Text = IH.A(37948);
      textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      toolTip.SetToolTip(textBox2, IH.A(37957));
      radioButton4.AutoSize = true;
      radioButton4.Checked = true;
      radioButton4.Location = new System.Drawing.Point(14, 86);
      radioButton4.Name = IH.A(38030);
      radioButton4.Size = new System.Drawing.Size(60, 17);
      radioButton4.TabIndex = 4;
      radioButton4.TabStop = true;
      radioButton4.Text = IH.A(38057);
      toolTip.SetToolTip(radioButton4, IH.A(38070));
      radioButton4.UseVisualStyleBackColor = true;
      radioButton4.Click += new System.EventHandler(OnBF);
      radioButton5.AutoSize = true;
      radioButton5.Location = new System.Drawing.Point(79, 86);
      radioButton5.Name = IH.A(38141);
      radioButton5.Size = new System.Drawing.Size(64, 17);
      radioButton5.TabIndex = 5;
      radioButton5.Text = IH.A(38170);
      toolTip.SetToolTip(radioButton5, IH.A(38185));
      radioButton5.UseVisualStyleBackColor = true;
      radioButton5.Click += new System.EventHandler(CF);
      checkBox4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      checkBox4.AutoSize = true;
      checkBox4.Enabled = false;
      checkBox4.Location = new System.Drawing.Point(7, 21);
      checkBox4.Name = IH.A(38258);
      checkBox4.Size = new System.Drawing.Size(85, 17);
      checkBox4.TabIndex = 1;
      checkBox4.Text = IH.A(38297);
      toolTip.SetToolTip(checkBox4, IH.A(38322));
      checkBox4.UseVisualStyleBackColor = true;
      checkBox4.Click += new System.EventHandler(NH);
      comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      comboBox3.Font = new System.Drawing.Font(IH.A(35767), 8F);
      comboBox3.FormattingEnabled = true;
      comboBox3.ItemHeight = 15;
      comboBox3.Location = new System.Drawing.Point(9, 82);
      comboBox3.Name = IH.A(38536);
      comboBox3.Size = new System.Drawing.Size(169, 23);
      comboBox3.TabIndex = 4;
      toolTip.SetToolTip(comboBox3, IH.A(38563));
      comboBox3.SelectedIndexChanged += new System.EventHandler(EnvelopeTrackCombo_SelectedIndexChanged);
      comboBox3.MouseDown += new System.Windows.Forms.MouseEventHandler(J);
      radioButton6.AutoSize = true;
      radioButton6.Checked = true;
      radioButton6.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton6.Location = new System.Drawing.Point(215, 97);
      radioButton6.Name = IH.A(38775);
      radioButton6.Size = new System.Drawing.Size(100, 17);
      radioButton6.TabIndex = 17;
      radioButton6.TabStop = true;
      radioButton6.Text = IH.A(38802);
      toolTip.SetToolTip(radioButton6, IH.A(38835));
      radioButton6.UseVisualStyleBackColor = true;
      radioButton6.Click += new System.EventHandler(PointMode_Changed);
      radioButton7.AutoSize = true;
      radioButton7.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton7.Location = new System.Drawing.Point(215, 79);
      radioButton7.Name = IH.A(38924);
      radioButton7.Size = new System.Drawing.Size(96, 17);
      radioButton7.TabIndex = 16;
      radioButton7.Text = IH.A(38955);
      toolTip.SetToolTip(radioButton7, IH.A(38986));
      radioButton7.UseVisualStyleBackColor = true;
      radioButton7.Click += new System.EventHandler(PointMode_Changed);
      textBox3.Enabled = false;
      textBox3.Location = new System.Drawing.Point(236, 139);
      textBox3.Name = IH.A(39057);
      textBox3.Size = new System.Drawing.Size(83, 21);
      textBox3.TabIndex = 19;
      textBox3.Text = IH.A(36759);
      textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      toolTip.SetToolTip(textBox3, IH.A(39086));
      button10.Font = new System.Drawing.Font(IH.A(14348), 12F);
      button10.Location = new System.Drawing.Point(215, 203);
      button10.Name = IH.A(39290);
      button10.Size = new System.Drawing.Size(53, 23);
      button10.TabIndex = 21;
      button10.Text = IH.A(39315);
      toolTip.SetToolTip(button10, IH.A(39318));
      button10.UseVisualStyleBackColor = true;
      button11.Font = new System.Drawing.Font(IH.A(14348), 12F);
      button11.Location = new System.Drawing.Point(291, 203);
      button11.Name = IH.A(39435);
      button11.Size = new System.Drawing.Size(53, 23);
      button11.TabIndex = 22;
      button11.Text = IH.A(39462);
      toolTip.SetToolTip(button11, IH.A(39465));
      button11.UseVisualStyleBackColor = true;
      button12.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button12.Location = new System.Drawing.Point(196, 17);
      button12.Name = IH.A(39584);
      button12.Size = new System.Drawing.Size(73, 20);
      button12.TabIndex = 12;
      button12.Text = IH.A(39621);
      toolTip.SetToolTip(button12, IH.A(39642));
      button12.UseVisualStyleBackColor = true;
      button12.Click += new System.EventHandler(SelectAllPointsButton_Click);
      button13.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button13.Location = new System.Drawing.Point(277, 17);
      button13.Name = IH.A(39701);
      button13.Size = new System.Drawing.Size(74, 20);
      button13.TabIndex = 13;
      button13.Text = IH.A(39736);
      toolTip.SetToolTip(button13, IH.A(39759));
      button13.UseVisualStyleBackColor = true;
      button13.Click += new System.EventHandler(EnvelopeAllPointsButton_Click);
      button14.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button14.Location = new System.Drawing.Point(103, 17);
      button14.Name = IH.A(39822);
      button14.Size = new System.Drawing.Size(85, 20);
      button14.TabIndex = 1;
      button14.Text = IH.A(39855);
      toolTip.SetToolTip(button14, IH.A(39884));
      button14.UseVisualStyleBackColor = true;
      button14.Click += new System.EventHandler(TI);
      button15.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      button15.Enabled = false;
      button15.Location = new System.Drawing.Point(212, 359);
      button15.Name = IH.A(39947);
      button15.Size = new System.Drawing.Size(140, 23);
      button15.TabIndex = 27;
      button15.Text = IH.A(39978);
      toolTip.SetToolTip(button15, IH.A(40017));
      button15.UseVisualStyleBackColor = true;
      button15.Click += new System.EventHandler(LD);
      textBox4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      textBox4.Enabled = false;
      textBox4.Location = new System.Drawing.Point(212, 331);
      textBox4.Name = IH.A(40124);
      textBox4.Size = new System.Drawing.Size(87, 21);
      textBox4.TabIndex = 26;
      textBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      toolTip.SetToolTip(textBox4, IH.A(40157));
      textBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(O);
      radioButton8.AutoSize = true;
      radioButton8.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton8.Location = new System.Drawing.Point(215, 61);
      radioButton8.Name = IH.A(40321);
      radioButton8.Size = new System.Drawing.Size(122, 17);
      radioButton8.TabIndex = 15;
      radioButton8.Text = IH.A(40352);
      toolTip.SetToolTip(radioButton8, IH.A(40397));
      radioButton8.UseVisualStyleBackColor = true;
      radioButton8.CheckedChanged += new System.EventHandler(PointMode_Changed);
      button16.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button16.Location = new System.Drawing.Point(10, 17);
      button16.Name = IH.A(40737);
      button16.Size = new System.Drawing.Size(85, 20);
      button16.TabIndex = 0;
      button16.Text = IH.A(40776);
      toolTip.SetToolTip(button16, IH.A(40805));
      button16.UseVisualStyleBackColor = true;
      button16.Click += new System.EventHandler(SI);
      checkBox5.AutoSize = true;
      checkBox5.Location = new System.Drawing.Point(12, 213);
      checkBox5.Name = IH.A(40870);
      checkBox5.Size = new System.Drawing.Size(158, 17);
      checkBox5.TabIndex = 9;
      checkBox5.Text = IH.A(40899);
      toolTip.SetToolTip(checkBox5, IH.A(40956));
      checkBox5.UseVisualStyleBackColor = true;
      button17.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      button17.Enabled = false;
      button17.Location = new System.Drawing.Point(212, 388);
      button17.Name = IH.A(41063);
      button17.Size = new System.Drawing.Size(140, 23);
      button17.TabIndex = 28;
      button17.Text = IH.A(41090);
      toolTip.SetToolTip(button17, IH.A(41117));
      button17.UseVisualStyleBackColor = true;
      comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      comboBox4.Font = new System.Drawing.Font(IH.A(35767), 8F);
      comboBox4.FormattingEnabled = true;
      comboBox4.Location = new System.Drawing.Point(9, 180);
      comboBox4.Name = IH.A(41214);
      comboBox4.Size = new System.Drawing.Size(169, 23);
      comboBox4.TabIndex = 8;
      toolTip.SetToolTip(comboBox4, IH.A(41241));
      comboBox4.SelectedIndexChanged += new System.EventHandler(HF);
      button18.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button18.Location = new System.Drawing.Point(11, 20);
      button18.Name = IH.A(41489);
      button18.Size = new System.Drawing.Size(174, 22);
      button18.TabIndex = 0;
      button18.Text = IH.A(41528);
      toolTip.SetToolTip(button18, IH.A(41583));
      button18.UseVisualStyleBackColor = true;
      button18.Click += new System.EventHandler(GroupsRefreshButton_Click);
      checkBox6.AutoSize = true;
      checkBox6.Location = new System.Drawing.Point(9, 22);
      checkBox6.Name = IH.A(41656);
      checkBox6.Size = new System.Drawing.Size(106, 17);
      checkBox6.TabIndex = 0;
      checkBox6.Text = IH.A(41679);
      toolTip.SetToolTip(checkBox6, IH.A(41712));
      checkBox6.UseVisualStyleBackColor = true;
      checkBox6.Click += new System.EventHandler(YE);
      textBox5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      textBox5.Location = new System.Drawing.Point(188, 19);
      textBox5.Name = IH.A(41900);
      textBox5.Size = new System.Drawing.Size(59, 21);
      textBox5.TabIndex = 2;
      textBox5.Text = IH.A(41939);
      textBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      toolTip.SetToolTip(textBox5, IH.A(41712));
      textBox5.KeyDown += new System.Windows.Forms.KeyEventHandler(J);
      textBox5.Leave += new System.EventHandler(OnXE);
      checkBox7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      checkBox7.AutoSize = true;
      checkBox7.Location = new System.Drawing.Point(272, 22);
      checkBox7.Name = IH.A(41946);
      checkBox7.Size = new System.Drawing.Size(85, 17);
      checkBox7.TabIndex = 3;
      checkBox7.Text = IH.A(41981);
      toolTip.SetToolTip(checkBox7, IH.A(42004));
      checkBox7.UseVisualStyleBackColor = true;
      listBox1.FormattingEnabled = true;
      listBox1.Location = new System.Drawing.Point(242, 33);
      listBox1.Name = IH.A(42123);
      listBox1.Size = new System.Drawing.Size(150, 56);
      listBox1.TabIndex = 1;
      toolTip.SetToolTip(listBox1, IH.A(42142));
      listBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(G);
      button19.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button19.Location = new System.Drawing.Point(337, 102);
      button19.Name = IH.A(42316);
      button19.Size = new System.Drawing.Size(58, 68);
      button19.TabIndex = 11;
      button19.Text = IH.A(42327);
      toolTip.SetToolTip(button19, IH.A(42354));
      button19.UseVisualStyleBackColor = true;
      button19.Click += new System.EventHandler(T);
      button20.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button20.Location = new System.Drawing.Point(244, 98);
      button20.Name = IH.A(42646);
      button20.Size = new System.Drawing.Size(79, 34);
      button20.TabIndex = 9;
      button20.Text = IH.A(42683);
      toolTip.SetToolTip(button20, IH.A(42730));
      button20.UseVisualStyleBackColor = true;
      button20.Click += new System.EventHandler(EB);
      button21.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button21.Location = new System.Drawing.Point(242, 137);
      button21.Name = IH.A(42807);
      button21.Size = new System.Drawing.Size(79, 34);
      button21.TabIndex = 10;
      button21.Text = IH.A(42842);
      toolTip.SetToolTip(button21, IH.A(42895));
      button21.UseVisualStyleBackColor = true;
      button21.Click += new System.EventHandler(OnFB);
      listBox2.FormattingEnabled = true;
      listBox2.Location = new System.Drawing.Point(9, 35);
      listBox2.Name = IH.A(42978);
      listBox2.Size = new System.Drawing.Size(146, 43);
      listBox2.TabIndex = 1;
      toolTip.SetToolTip(listBox2, IH.A(43001));
      listBox2.SelectedIndexChanged += new System.EventHandler(GB);
      listBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(F);
      button22.Font = new System.Drawing.Font(IH.A(14348), 12F);
      button22.Location = new System.Drawing.Point(205, 146);
      button22.Name = IH.A(43181);
      button22.Size = new System.Drawing.Size(43, 23);
      button22.TabIndex = 7;
      button22.Text = IH.A(39315);
      toolTip.SetToolTip(button22, IH.A(43214));
      button22.UseVisualStyleBackColor = true;
      button22.Click += new System.EventHandler(HB);
      button23.Font = new System.Drawing.Font(IH.A(14348), 12F);
      button23.Location = new System.Drawing.Point(263, 146);
      button23.Name = IH.A(43295);
      button23.Size = new System.Drawing.Size(43, 23);
      button23.TabIndex = 8;
      button23.Text = IH.A(39462);
      toolTip.SetToolTip(button23, IH.A(43328));
      button23.UseVisualStyleBackColor = true;
      button23.Click += new System.EventHandler(IB);
      radioButton9.AutoSize = true;
      radioButton9.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton9.Location = new System.Drawing.Point(10, 248);
      radioButton9.Name = IH.A(43405);
      radioButton9.Size = new System.Drawing.Size(138, 17);
      radioButton9.TabIndex = 12;
      radioButton9.Text = IH.A(43430);
      toolTip.SetToolTip(radioButton9, IH.A(43475));
      radioButton9.UseVisualStyleBackColor = true;
      radioButton10.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton10.Location = new System.Drawing.Point(10, 276);
      radioButton10.Name = IH.A(43619);
      radioButton10.Size = new System.Drawing.Size(143, 32);
      radioButton10.TabIndex = 17;
      radioButton10.Text = IH.A(43666);
      toolTip.SetToolTip(radioButton10, IH.A(43751));
      radioButton10.UseVisualStyleBackColor = true;
      radioButton10.CheckedChanged += new System.EventHandler(KB);
      textBox6.Enabled = false;
      textBox6.Location = new System.Drawing.Point(192, 337);
      textBox6.Name = IH.A(44011);
      textBox6.Size = new System.Drawing.Size(54, 21);
      textBox6.TabIndex = 24;
      textBox6.Text = IH.A(16016);
      textBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      toolTip.SetToolTip(textBox6, IH.A(44036));
      textBox6.KeyDown += new System.Windows.Forms.KeyEventHandler(SpacingValue_KeyDown);
      textBox6.Leave += new System.EventHandler(SpacingValue_Leave);
      button24.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button24.Location = new System.Drawing.Point(10, 389);
      button24.Name = IH.A(44268);
      button24.Size = new System.Drawing.Size(124, 27);
      button24.TabIndex = 19;
      button24.Text = IH.A(44295);
      toolTip.SetToolTip(button24, resources.GetString(IH.A(44322)));
      button24.UseVisualStyleBackColor = true;
      button24.Click += new System.EventHandler(LB);
      checkBox8.AutoSize = true;
      checkBox8.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      checkBox8.Location = new System.Drawing.Point(12, 157);
      checkBox8.Name = IH.A(44365);
      checkBox8.Size = new System.Drawing.Size(123, 17);
      checkBox8.TabIndex = 10;
      checkBox8.Text = IH.A(44408);
      toolTip.SetToolTip(checkBox8, IH.A(44449));
      checkBox8.UseVisualStyleBackColor = true;
      checkBox8.Click += new System.EventHandler(KF);
      radioButton11.AutoSize = true;
      radioButton11.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton11.Location = new System.Drawing.Point(10, 227);
      radioButton11.Name = IH.A(44615);
      radioButton11.Size = new System.Drawing.Size(171, 17);
      radioButton11.TabIndex = 11;
      radioButton11.Text = IH.A(44650);
      toolTip.SetToolTip(radioButton11, IH.A(44709));
      radioButton11.UseVisualStyleBackColor = true;
      comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      comboBox5.Enabled = false;
      comboBox5.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      comboBox5.FormattingEnabled = true;
      comboBox5.Location = new System.Drawing.Point(167, 393);
      comboBox5.Name = IH.A(44824);
      comboBox5.Size = new System.Drawing.Size(99, 21);
      comboBox5.TabIndex = 28;
      toolTip.SetToolTip(comboBox5, IH.A(44847));
      textBox7.Enabled = false;
      textBox7.Location = new System.Drawing.Point(192, 286);
      textBox7.Name = IH.A(45099);
      textBox7.Size = new System.Drawing.Size(54, 21);
      textBox7.TabIndex = 21;
      textBox7.Text = IH.A(16016);
      textBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      toolTip.SetToolTip(textBox7, IH.A(45136));
      textBox7.KeyDown += new System.Windows.Forms.KeyEventHandler(SpacingValue_KeyDown);
      textBox7.Leave += new System.EventHandler(SpacingValue_Leave);
      radioButton12.AutoSize = true;
      radioButton12.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton12.Location = new System.Drawing.Point(9, 18);
      radioButton12.Name = IH.A(45229);
      radioButton12.Size = new System.Drawing.Size(86, 17);
      radioButton12.TabIndex = 0;
      radioButton12.Text = IH.A(45258);
      toolTip.SetToolTip(radioButton12, IH.A(45285));
      radioButton12.UseVisualStyleBackColor = true;
      radioButton12.Click += new System.EventHandler(MB);
      radioButton13.AutoSize = true;
      radioButton13.Checked = true;
      radioButton13.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton13.Location = new System.Drawing.Point(9, 39);
      radioButton13.Name = IH.A(45439);
      radioButton13.Size = new System.Drawing.Size(98, 17);
      radioButton13.TabIndex = 1;
      radioButton13.TabStop = true;
      radioButton13.Text = IH.A(45472);
      toolTip.SetToolTip(radioButton13, IH.A(45503));
      radioButton13.UseVisualStyleBackColor = true;
      radioButton13.Click += new System.EventHandler(MB);
      checkBox9.AutoSize = true;
      checkBox9.Enabled = false;
      checkBox9.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      checkBox9.Location = new System.Drawing.Point(163, 315);
      checkBox9.Name = IH.A(45651);
      checkBox9.Size = new System.Drawing.Size(133, 17);
      checkBox9.TabIndex = 23;
      checkBox9.Text = IH.A(45680);
      toolTip.SetToolTip(checkBox9, IH.A(45725));
      checkBox9.UseVisualStyleBackColor = true;
      checkBox9.CheckedChanged += new System.EventHandler(JF);
      checkBox10.AutoSize = true;
      checkBox10.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      checkBox10.Location = new System.Drawing.Point(164, 264);
      checkBox10.Name = IH.A(45931);
      checkBox10.Size = new System.Drawing.Size(148, 17);
      checkBox10.TabIndex = 20;
      checkBox10.Text = IH.A(45974);
      toolTip.SetToolTip(checkBox10, IH.A(46027));
      checkBox10.UseVisualStyleBackColor = true;
      checkBox11.AutoSize = true;
      checkBox11.Location = new System.Drawing.Point(192, 209);
      checkBox11.Name = IH.A(46327);
      checkBox11.Size = new System.Drawing.Size(134, 17);
      checkBox11.TabIndex = 14;
      checkBox11.Text = IH.A(46354);
      toolTip.SetToolTip(checkBox11, IH.A(46397));
      checkBox11.UseVisualStyleBackColor = true;
      checkBox12.AutoSize = true;
      checkBox12.Location = new System.Drawing.Point(192, 232);
      checkBox12.Name = IH.A(46567);
      checkBox12.Size = new System.Drawing.Size(116, 17);
      checkBox12.TabIndex = 15;
      checkBox12.Text = IH.A(46612);
      toolTip.SetToolTip(checkBox12, IH.A(46655));
      checkBox12.UseVisualStyleBackColor = true;
      textBox8.Enabled = false;
      textBox8.Location = new System.Drawing.Point(192, 364);
      textBox8.Name = IH.A(46915);
      textBox8.Size = new System.Drawing.Size(54, 21);
      textBox8.TabIndex = 26;
      textBox8.Text = IH.A(16016);
      textBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      toolTip.SetToolTip(textBox8, IH.A(46936));
      listBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      listBox3.FormattingEnabled = true;
      listBox3.Location = new System.Drawing.Point(12, 35);
      listBox3.Name = IH.A(47029);
      listBox3.Size = new System.Drawing.Size(282, 69);
      listBox3.TabIndex = 1;
      toolTip.SetToolTip(listBox3, IH.A(47060));
      listBox3.DoubleClick += new System.EventHandler(VB);
      button25.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button25.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button25.Location = new System.Drawing.Point(309, 13);
      button25.Name = IH.A(47179);
      button25.Size = new System.Drawing.Size(78, 24);
      button25.TabIndex = 2;
      button25.Text = IH.A(47200);
      toolTip.SetToolTip(button25, IH.A(47217));
      button25.UseVisualStyleBackColor = true;
      button25.Click += new System.EventHandler(RB);
      button26.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button26.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button26.Location = new System.Drawing.Point(309, 41);
      button26.Name = IH.A(47316);
      button26.Size = new System.Drawing.Size(78, 24);
      button26.TabIndex = 3;
      button26.Text = IH.A(47343);
      toolTip.SetToolTip(button26, IH.A(47356));
      button26.UseVisualStyleBackColor = true;
      button26.Click += new System.EventHandler(SB);
      radioButton14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      radioButton14.AutoSize = true;
      radioButton14.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton14.Location = new System.Drawing.Point(308, 106);
      radioButton14.Name = IH.A(47433);
      radioButton14.Size = new System.Drawing.Size(78, 17);
      radioButton14.TabIndex = 5;
      radioButton14.Text = IH.A(47458);
      toolTip.SetToolTip(radioButton14, IH.A(47481));
      radioButton14.UseVisualStyleBackColor = true;
      radioButton14.CheckedChanged += new System.EventHandler(CC);
      radioButton15.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      radioButton15.AutoSize = true;
      radioButton15.Checked = true;
      radioButton15.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton15.Location = new System.Drawing.Point(308, 86);
      radioButton15.Name = IH.A(47548);
      radioButton15.Size = new System.Drawing.Size(78, 17);
      radioButton15.TabIndex = 4;
      radioButton15.TabStop = true;
      radioButton15.Text = IH.A(47573);
      toolTip.SetToolTip(radioButton15, IH.A(47596));
      radioButton15.UseVisualStyleBackColor = true;
      radioButton15.CheckedChanged += new System.EventHandler(DC);
      comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      comboBox6.Font = new System.Drawing.Font(IH.A(35767), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      comboBox6.FormattingEnabled = true;
      comboBox6.Location = new System.Drawing.Point(6, 23);
      comboBox6.Name = IH.A(47663);
      comboBox6.Size = new System.Drawing.Size(132, 23);
      comboBox6.TabIndex = 1;
      toolTip.SetToolTip(comboBox6, IH.A(47680));
      comboBox6.SelectedIndexChanged += new System.EventHandler(C);
      comboBox6.MouseDown += new System.Windows.Forms.MouseEventHandler(K);
      button27.Enabled = false;
      button27.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button27.Location = new System.Drawing.Point(6, 72);
      button27.Name = IH.A(47862);
      button27.Size = new System.Drawing.Size(131, 21);
      button27.TabIndex = 3;
      button27.Text = IH.A(47883);
      toolTip.SetToolTip(button27, IH.A(47910));
      button27.UseVisualStyleBackColor = true;
      button27.Click += new System.EventHandler(D);
      textBox9.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      textBox9.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      textBox9.Font = new System.Drawing.Font(IH.A(35767), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      textBox9.Location = new System.Drawing.Point(11, 15);
      textBox9.Name = IH.A(48015);
      textBox9.Size = new System.Drawing.Size(219, 20);
      textBox9.TabIndex = 0;
      toolTip.SetToolTip(textBox9, IH.A(48042));
      textBox9.KeyDown += new System.Windows.Forms.KeyEventHandler(B);
      radioButton16.AutoSize = true;
      radioButton16.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton16.Location = new System.Drawing.Point(55, 38);
      radioButton16.Name = IH.A(48350);
      radioButton16.Size = new System.Drawing.Size(80, 17);
      radioButton16.TabIndex = 3;
      radioButton16.Text = IH.A(48377);
      toolTip.SetToolTip(radioButton16, IH.A(48402));
      radioButton16.UseVisualStyleBackColor = true;
      radioButton16.Click += new System.EventHandler(F);
      radioButton17.AutoSize = true;
      radioButton17.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton17.Location = new System.Drawing.Point(227, 38);
      radioButton17.Name = IH.A(48592);
      radioButton17.Size = new System.Drawing.Size(181, 17);
      radioButton17.TabIndex = 5;
      radioButton17.Text = IH.A(48625);
      toolTip.SetToolTip(radioButton17, IH.A(48694));
      radioButton17.UseVisualStyleBackColor = true;
      radioButton17.Visible = false;
      radioButton17.Click += new System.EventHandler(H);
      radioButton18.AutoSize = true;
      radioButton18.Checked = true;
      radioButton18.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton18.Location = new System.Drawing.Point(13, 38);
      radioButton18.Name = IH.A(48821);
      radioButton18.Size = new System.Drawing.Size(38, 17);
      radioButton18.TabIndex = 2;
      radioButton18.TabStop = true;
      radioButton18.Text = IH.A(48844);
      toolTip.SetToolTip(radioButton18, IH.A(48851));
      radioButton18.UseVisualStyleBackColor = true;
      radioButton18.Click += new System.EventHandler(E);
      radioButton19.AutoSize = true;
      radioButton19.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton19.Location = new System.Drawing.Point(141, 38);
      radioButton19.Name = IH.A(48912);
      radioButton19.Size = new System.Drawing.Size(78, 17);
      radioButton19.TabIndex = 4;
      radioButton19.Text = IH.A(48937);
      toolTip.SetToolTip(radioButton19, IH.A(48962));
      radioButton19.UseVisualStyleBackColor = true;
      radioButton19.Click += new System.EventHandler(G);
      button28.Location = new System.Drawing.Point(245, 12);
      button28.Name = IH.A(49182);
      button28.Size = new System.Drawing.Size(67, 23);
      button28.TabIndex = 1;
      button28.Text = IH.A(49205);
      toolTip.SetToolTip(button28, IH.A(49226));
      button28.UseVisualStyleBackColor = true;
      button28.Click += new System.EventHandler(TakeFilterButton_Click);
      comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      comboBox7.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      comboBox7.FormattingEnabled = true;
      comboBox7.Location = new System.Drawing.Point(7, 34);
      comboBox7.Name = IH.A(49366);
      comboBox7.Size = new System.Drawing.Size(179, 21);
      comboBox7.TabIndex = 1;
      toolTip.SetToolTip(comboBox7, IH.A(49401));
      comboBox7.SelectedIndexChanged += new System.EventHandler(LF);
      groupBox1.Controls.Add(textBox10);
      groupBox1.Controls.Add(button29);
      groupBox1.Controls.Add(button30);
      groupBox1.Controls.Add(comboBox8);
      groupBox1.Enabled = false;
      groupBox1.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      groupBox1.Location = new System.Drawing.Point(350, 63);
      groupBox1.Name = IH.A(49506);
      groupBox1.Size = new System.Drawing.Size(401, 47);
      groupBox1.TabIndex = 7;
      groupBox1.TabStop = false;
      groupBox1.Text = IH.A(49527);
      toolTip.SetToolTip(groupBox1, IH.A(49657));
      textBox10.Font = new System.Drawing.Font(IH.A(35767), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      textBox10.Location = new System.Drawing.Point(108, 19);
      textBox10.Name = IH.A(49989);
      textBox10.Size = new System.Drawing.Size(114, 20);
      textBox10.TabIndex = 1;
      toolTip.SetToolTip(textBox10, resources.GetString(IH.A(50018)));
      button29.Location = new System.Drawing.Point(319, 17);
      button29.Name = IH.A(50063);
      button29.Size = new System.Drawing.Size(72, 24);
      button29.TabIndex = 3;
      button29.Text = IH.A(50090);
      toolTip.SetToolTip(button29, IH.A(50115));
      button29.UseVisualStyleBackColor = true;
      button29.Click += new System.EventHandler(S);
      button30.Font = new System.Drawing.Font(IH.A(410), 8F);
      button30.Location = new System.Drawing.Point(226, 17);
      button30.Name = IH.A(50178);
      button30.Size = new System.Drawing.Size(88, 24);
      button30.TabIndex = 2;
      button30.Text = IH.A(50211);
      toolTip.SetToolTip(button30, IH.A(50240));
      button30.UseVisualStyleBackColor = true;
      button30.Click += new System.EventHandler(XF);
      comboBox8.ContextMenuStrip = contextMenu1;
      comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      comboBox8.DropDownWidth = 250;
      comboBox8.Font = new System.Drawing.Font(IH.A(410), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      comboBox8.FormattingEnabled = true;
      comboBox8.Location = new System.Drawing.Point(7, 17);
      comboBox8.Name = IH.A(50444);
      comboBox8.Size = new System.Drawing.Size(95, 22);
      comboBox8.TabIndex = 0;
      toolTip.SetToolTip(comboBox8, IH.A(50483));
      contextMenu1.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItem1,
            toolStripSeparator1,
            toolStripMenuItem4,
            toolStripSeparator2,
            toolStripMenuItem5,
            toolStripMenuItem6,
            toolStripMenuItem7,
            toolStripMenuItem8,
            toolStripMenuItem9,
            toolStripSeparator3,
            toolStripMenuItem10,
            toolStripMenuItem11,
            toolStripSeparator4,
            toolStripMenuItem12,
            toolStripMenuItem13,
            toolStripSeparator5,
            toolStripMenuItem14});
      contextMenu1.Name = IH.A(50683);
      contextMenu1.Size = new System.Drawing.Size(377, 298);
      contextMenu1.Opening += new System.ComponentModel.CancelEventHandler(B);
      toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            toolStripMenuItem2,
            toolStripMenuItem3});
      toolStripMenuItem1.Name = IH.A(50718);
      toolStripMenuItem1.Size = new System.Drawing.Size(376, 22);
      toolStripMenuItem1.Text = IH.A(50821);
      toolStripMenuItem2.Name = IH.A(50856);
      toolStripMenuItem2.Size = new System.Drawing.Size(131, 22);
      toolStripMenuItem2.Text = IH.A(50909);
      toolStripMenuItem2.Click += new System.EventHandler(XB);
      toolStripMenuItem3.Name = IH.A(50928);
      toolStripMenuItem3.Size = new System.Drawing.Size(131, 22);
      toolStripMenuItem3.Text = IH.A(50981);
      toolStripMenuItem3.Click += new System.EventHandler(YB);
      toolStripSeparator1.Name = IH.A(51000);
      toolStripSeparator1.Size = new System.Drawing.Size(373, 6);
      toolStripMenuItem4.Name = IH.A(51037);
      toolStripMenuItem4.Size = new System.Drawing.Size(376, 22);
      toolStripMenuItem4.Text = IH.A(51122);
      toolStripMenuItem4.DropDownClosed += new System.EventHandler(ZF);
      toolStripMenuItem4.DropDownOpened += new System.EventHandler(YF);
      toolStripSeparator2.Name = IH.A(51179);
      toolStripSeparator2.Size = new System.Drawing.Size(373, 6);
      toolStripMenuItem5.Name = IH.A(51218);
      toolStripMenuItem5.Size = new System.Drawing.Size(376, 22);
      toolStripMenuItem5.Text = IH.A(51323);
      toolStripMenuItem5.Click += new System.EventHandler(QB);
      toolStripMenuItem6.Name = IH.A(51428);
      toolStripMenuItem6.Size = new System.Drawing.Size(376, 22);
      toolStripMenuItem6.Text = IH.A(51519);
      toolStripMenuItem6.Click += new System.EventHandler(M);
      toolStripMenuItem7.Name = IH.A(51602);
      toolStripMenuItem7.Size = new System.Drawing.Size(376, 22);
      toolStripMenuItem7.Text = IH.A(51715);
      toolStripMenuItem7.Click += new System.EventHandler(ZB);
      toolStripMenuItem8.Name = IH.A(51810);
      toolStripMenuItem8.Size = new System.Drawing.Size(376, 22);
      toolStripMenuItem8.Text = IH.A(51909);
      toolStripMenuItem8.Click += new System.EventHandler(SeekToNextMarker);
      toolStripMenuItem9.Name = IH.A(51984);
      toolStripMenuItem9.Size = new System.Drawing.Size(376, 22);
      toolStripMenuItem9.Text = IH.A(52114);
      toolStripSeparator3.Name = IH.A(3429);
      toolStripSeparator3.Size = new System.Drawing.Size(373, 6);
      toolStripMenuItem10.Name = IH.A(52229);
      toolStripMenuItem10.Size = new System.Drawing.Size(376, 22);
      toolStripMenuItem10.Text = IH.A(52350);
      toolStripMenuItem11.Name = IH.A(52419);
      toolStripMenuItem11.Size = new System.Drawing.Size(376, 22);
      toolStripMenuItem11.Text = IH.A(52492);
      toolStripSeparator4.Name = IH.A(52555);
      toolStripSeparator4.Size = new System.Drawing.Size(373, 6);
      toolStripMenuItem12.Name = IH.A(52592);
      toolStripMenuItem12.Size = new System.Drawing.Size(376, 22);
      toolStripMenuItem12.Text = IH.A(52703);
      toolStripMenuItem12.Click += new System.EventHandler(N);
      toolStripMenuItem13.Name = IH.A(52820);
      toolStripMenuItem13.Size = new System.Drawing.Size(376, 22);
      toolStripMenuItem13.Text = IH.A(52925);
      toolStripMenuItem13.Click += new System.EventHandler(FC);
      toolStripSeparator5.Name = IH.A(53006);
      toolStripSeparator5.Size = new System.Drawing.Size(373, 6);
      toolStripMenuItem14.Name = IH.A(53043);
      toolStripMenuItem14.Size = new System.Drawing.Size(376, 22);
      toolStripMenuItem14.Text = IH.A(53146);
      checkBox13.AutoSize = true;
      checkBox13.Location = new System.Drawing.Point(8, 51);
      checkBox13.Name = IH.A(53245);
      checkBox13.Size = new System.Drawing.Size(123, 17);
      checkBox13.TabIndex = 2;
      checkBox13.Text = IH.A(53282);
      toolTip.SetToolTip(checkBox13, IH.A(53325));
      checkBox13.UseVisualStyleBackColor = true;
      checkBox13.CheckedChanged += new System.EventHandler(IE);
      button31.Location = new System.Drawing.Point(326, 372);
      button31.Name = IH.A(53657);
      button31.Size = new System.Drawing.Size(115, 25);
      button31.TabIndex = 10;
      button31.Text = IH.A(53690);
      toolTip.SetToolTip(button31, IH.A(53719));
      button31.UseVisualStyleBackColor = true;
      button31.Click += new System.EventHandler(PF);
      button32.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button32.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button32.Location = new System.Drawing.Point(614, 99);
      button32.Name = IH.A(54101);
      button32.Size = new System.Drawing.Size(124, 23);
      button32.TabIndex = 22;
      button32.Text = IH.A(54134);
      toolTip.SetToolTip(button32, IH.A(54171));
      button32.UseVisualStyleBackColor = true;
      button32.Click += new System.EventHandler(AB);
      button33.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button33.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button33.Location = new System.Drawing.Point(615, 73);
      button33.Name = IH.A(54258);
      button33.Size = new System.Drawing.Size(124, 23);
      button33.TabIndex = 21;
      button33.Text = IH.A(54285);
      toolTip.SetToolTip(button33, IH.A(54326));
      button33.UseVisualStyleBackColor = true;
      button33.Click += new System.EventHandler(Z);
      checkBox14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      checkBox14.AutoSize = true;
      checkBox14.Checked = true;
      checkBox14.CheckState = System.Windows.Forms.CheckState.Checked;
      checkBox14.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      checkBox14.Location = new System.Drawing.Point(616, 50);
      checkBox14.Name = IH.A(54447);
      checkBox14.Size = new System.Drawing.Size(122, 17);
      checkBox14.TabIndex = 20;
      checkBox14.Text = IH.A(54466);
      toolTip.SetToolTip(checkBox14, IH.A(54511));
      checkBox14.UseVisualStyleBackColor = true;
      listBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      listBox4.FormattingEnabled = true;
      listBox4.Location = new System.Drawing.Point(429, 74);
      listBox4.Name = IH.A(54777);
      listBox4.Size = new System.Drawing.Size(172, 56);
      listBox4.TabIndex = 19;
      toolTip.SetToolTip(listBox4, IH.A(54798));
      listBox4.MouseDown += new System.Windows.Forms.MouseEventHandler(H);
      button34.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button34.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button34.Location = new System.Drawing.Point(576, 261);
      button34.Name = IH.A(54984);
      button34.Size = new System.Drawing.Size(176, 30);
      button34.TabIndex = 26;
      button34.Text = IH.A(55009);
      toolTip.SetToolTip(button34, IH.A(55070));
      button34.UseVisualStyleBackColor = true;
      button35.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button35.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button35.Location = new System.Drawing.Point(576, 229);
      button35.Name = IH.A(55262);
      button35.Size = new System.Drawing.Size(176, 30);
      button35.TabIndex = 25;
      button35.Text = IH.A(55309);
      toolTip.SetToolTip(button35, IH.A(55360));
      button35.UseVisualStyleBackColor = true;
      button36.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button36.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button36.Location = new System.Drawing.Point(576, 195);
      button36.Name = IH.A(55538);
      button36.Size = new System.Drawing.Size(176, 30);
      button36.TabIndex = 24;
      button36.Text = IH.A(55565);
      toolTip.SetToolTip(button36, IH.A(55620));
      button36.UseVisualStyleBackColor = true;
      radioButton20.AutoSize = true;
      radioButton20.Checked = true;
      radioButton20.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton20.Location = new System.Drawing.Point(7, 15);
      radioButton20.Name = IH.A(55758);
      radioButton20.Size = new System.Drawing.Size(95, 17);
      radioButton20.TabIndex = 10;
      radioButton20.TabStop = true;
      radioButton20.Text = IH.A(55785);
      toolTip.SetToolTip(radioButton20, IH.A(55810));
      radioButton20.UseVisualStyleBackColor = true;
      radioButton20.CheckedChanged += new System.EventHandler(CB);
      radioButton21.AutoSize = true;
      radioButton21.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton21.Location = new System.Drawing.Point(7, 37);
      radioButton21.Name = IH.A(55917);
      radioButton21.Size = new System.Drawing.Size(71, 17);
      radioButton21.TabIndex = 11;
      radioButton21.Text = IH.A(55938);
      toolTip.SetToolTip(radioButton21, IH.A(55955));
      radioButton21.UseVisualStyleBackColor = true;
      radioButton21.CheckedChanged += new System.EventHandler(BB);
      button37.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button37.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button37.Location = new System.Drawing.Point(683, 334);
      button37.Name = IH.A(56054);
      button37.Size = new System.Drawing.Size(66, 26);
      button37.TabIndex = 13;
      button37.Text = IH.A(56069);
      toolTip.SetToolTip(button37, IH.A(56078));
      button37.UseVisualStyleBackColor = true;
      button37.Click += new System.EventHandler(W);
      button38.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button38.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button38.Location = new System.Drawing.Point(683, 301);
      button38.Name = IH.A(56163);
      button38.Size = new System.Drawing.Size(66, 26);
      button38.TabIndex = 12;
      button38.Text = IH.A(39621);
      toolTip.SetToolTip(button38, IH.A(56182));
      button38.UseVisualStyleBackColor = true;
      button38.Click += new System.EventHandler(V);
      button39.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button39.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button39.Location = new System.Drawing.Point(433, 142);
      button39.Name = IH.A(56275);
      button39.Size = new System.Drawing.Size(121, 40);
      button39.TabIndex = 16;
      button39.Text = IH.A(56310);
      toolTip.SetToolTip(button39, IH.A(56379));
      button39.UseVisualStyleBackColor = true;
      button39.Click += new System.EventHandler(SplitButton_Click);
      button40.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button40.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button40.Location = new System.Drawing.Point(433, 195);
      button40.Name = IH.A(56741);
      button40.Size = new System.Drawing.Size(121, 29);
      button40.TabIndex = 14;
      button40.Text = IH.A(56778);
      toolTip.SetToolTip(button40, IH.A(56803));
      button40.UseVisualStyleBackColor = true;
      button40.Click += new System.EventHandler(QH);
      textBox11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      textBox11.Font = new System.Drawing.Font(IH.A(35767), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      textBox11.Location = new System.Drawing.Point(261, 249);
      textBox11.Name = IH.A(56866);
      textBox11.Size = new System.Drawing.Size(142, 20);
      textBox11.TabIndex = 5;
      toolTip.SetToolTip(textBox11, resources.GetString(IH.A(56897)));
      textBox11.KeyDown += new System.Windows.Forms.KeyEventHandler(L);
      tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tabControl.Controls.Add(tabPage1);
      tabControl.Controls.Add(tabPage2);
      tabControl.Controls.Add(tabPage3);
      tabControl.Controls.Add(tabPage4);
      tabControl.Controls.Add(tabPage5);
      tabControl.Controls.Add(tabPage6);
      tabControl.Controls.Add(tabPage7);
      tabControl.Controls.Add(tabPage8);
      tabControl.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      tabControl.Location = new System.Drawing.Point(0, 0);
      tabControl.Margin = new System.Windows.Forms.Padding(6);
      tabControl.Name = IH.A(56944);
      tabControl.SelectedIndex = 0;
      tabControl.Size = new System.Drawing.Size(769, 471);
      tabControl.TabIndex = 0;
      toolTip.SetToolTip(tabControl, IH.A(56973));
      tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(A);
      tabControl.KeyDown += new System.Windows.Forms.KeyEventHandler(M);
      tabPage1.Controls.Add(checkBox13);
      tabPage1.Controls.Add(displayControl1);
      tabPage1.Controls.Add(groupBox1);
      tabPage1.Controls.Add(label1);
      tabPage1.Controls.Add(groupBox2);
      tabPage1.Controls.Add(groupBox4);
      tabPage1.Controls.Add(label4);
      tabPage1.Controls.Add(button27);
      tabPage1.Controls.Add(dataGridView1);
      tabPage1.Controls.Add(comboBox6);
      tabPage1.Location = new System.Drawing.Point(4, 22);
      tabPage1.Name = IH.A(23319);
      tabPage1.Padding = new System.Windows.Forms.Padding(3);
      tabPage1.Size = new System.Drawing.Size(761, 445);
      tabPage1.TabIndex = 0;
      tabPage1.Text = IH.A(57100);
      toolTip.SetToolTip(tabPage1, IH.A(56973));
      tabPage1.UseVisualStyleBackColor = true;
      displayControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      displayControl1.Font = new System.Drawing.Font(IH.A(57133), 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      displayControl1.Location = new System.Drawing.Point(6, 127);
      displayControl1.Name = IH.A(57148);
      displayControl1.Size = new System.Drawing.Size(657, 273);
      displayControl1.TabIndex = 9;
      displayControl1.Text = IH.A(57185);
      label1.AutoSize = true;
      label1.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label1.Location = new System.Drawing.Point(3, 96);
      label1.Name = IH.A(57533);
      label1.Size = new System.Drawing.Size(80, 13);
      label1.TabIndex = 4;
      label1.Text = IH.A(57550);
      groupBox2.Controls.Add(label2);
      groupBox2.Controls.Add(label3);
      groupBox2.Controls.Add(textBox12);
      groupBox2.Controls.Add(comboBox7);
      groupBox2.Controls.Add(groupBox3);
      groupBox2.Enabled = false;
      groupBox2.Location = new System.Drawing.Point(149, 1);
      groupBox2.Name = IH.A(57583);
      groupBox2.Size = new System.Drawing.Size(194, 109);
      groupBox2.TabIndex = 5;
      groupBox2.TabStop = false;
      groupBox2.Text = IH.A(57628);
      label2.AutoSize = true;
      label2.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label2.Location = new System.Drawing.Point(6, 16);
      label2.Name = IH.A(57667);
      label2.Size = new System.Drawing.Size(117, 13);
      label2.TabIndex = 0;
      label2.Text = IH.A(57682);
      label3.AutoSize = true;
      label3.Enabled = false;
      label3.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label3.Location = new System.Drawing.Point(6, 61);
      label3.Name = IH.A(57731);
      label3.Size = new System.Drawing.Size(94, 13);
      label3.TabIndex = 2;
      label3.Text = IH.A(57766);
      textBox12.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      textBox12.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      textBox12.Enabled = false;
      textBox12.Font = new System.Drawing.Font(IH.A(35767), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      textBox12.Location = new System.Drawing.Point(7, 80);
      textBox12.Name = IH.A(57805);
      textBox12.Size = new System.Drawing.Size(179, 20);
      textBox12.TabIndex = 3;
      textBox12.KeyDown += new System.Windows.Forms.KeyEventHandler(K);
      groupBox3.Controls.Add(button41);
      groupBox3.Controls.Add(checkBox15);
      groupBox3.Location = new System.Drawing.Point(7, 57);
      groupBox3.Name = IH.A(57840);
      groupBox3.Size = new System.Drawing.Size(179, 45);
      groupBox3.TabIndex = 4;
      groupBox3.TabStop = false;
      groupBox3.Visible = false;
      button41.Enabled = false;
      button41.Font = new System.Drawing.Font(IH.A(57871), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button41.Location = new System.Drawing.Point(85, 15);
      button41.Name = IH.A(57884);
      button41.Size = new System.Drawing.Size(86, 23);
      button41.TabIndex = 1;
      button41.Text = IH.A(57915);
      toolTip.SetToolTip(button41, resources.GetString(IH.A(57942)));
      button41.UseVisualStyleBackColor = true;
      button41.Click += new System.EventHandler(UpdateButton_Click);
      checkBox15.Font = new System.Drawing.Font(IH.A(57871), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      checkBox15.Location = new System.Drawing.Point(7, 11);
      checkBox15.Name = IH.A(57989);
      checkBox15.Size = new System.Drawing.Size(77, 31);
      checkBox15.TabIndex = 0;
      checkBox15.Text = IH.A(58018);
      toolTip.SetToolTip(checkBox15, IH.A(58055));
      checkBox15.UseVisualStyleBackColor = true;
      checkBox15.CheckedChanged += new System.EventHandler(AutoUpdateCheckBox_CheckedChanged);
      checkBox15.Click += new System.EventHandler(B);
      groupBox4.Controls.Add(button28);
      groupBox4.Controls.Add(radioButton19);
      groupBox4.Controls.Add(radioButton18);
      groupBox4.Controls.Add(radioButton17);
      groupBox4.Controls.Add(radioButton16);
      groupBox4.Controls.Add(textBox9);
      groupBox4.Enabled = false;
      groupBox4.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      groupBox4.Location = new System.Drawing.Point(350, 1);
      groupBox4.Name = IH.A(58279);
      groupBox4.Size = new System.Drawing.Size(401, 61);
      groupBox4.TabIndex = 6;
      groupBox4.TabStop = false;
      groupBox4.Text = IH.A(58308);
      label4.AutoSize = true;
      label4.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label4.Location = new System.Drawing.Point(6, 4);
      label4.Name = IH.A(41);
      label4.Size = new System.Drawing.Size(62, 13);
      label4.TabIndex = 0;
      label4.Text = IH.A(58347);
      dataGridView1.AllowUserToAddRows = false;
      dataGridView1.AllowUserToDeleteRows = false;
      dataGridView1.AllowUserToResizeRows = false;
      dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      dataGridView1.AutoAdjust = true;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridView1.ContextMenuStrip = contextMenu2;
      dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
      dataGridView1.Location = new System.Drawing.Point(0, 114);
      dataGridView1.Name = IH.A(58372);
      dataGridView1.ReadOnly = true;
      dataGridView1.Resizing = false;
      dataGridView1.RowHeadersVisible = false;
      dataGridView1.RowTemplate.Height = 20;
      dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      dataGridView1.ScrollMode = true;
      dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      dataGridView1.Size = new System.Drawing.Size(758, 328);
      dataGridView1.TabIndex = 8;
      dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(EventsGrid_CellFormatting);
      dataGridView1.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(A);
      dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(A);
      dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(A);
      dataGridView1.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(A);
      dataGridView1.SelectionChanged += new System.EventHandler(P);
      dataGridView1.Click += new System.EventHandler(O);
      dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(A);
      dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(A);
      dataGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(EventsGrid_MouseDown);
      contextMenu2.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItem15,
            toolStripSeparator6,
            toolStripMenuItem16,
            toolStripMenuItem17,
            toolStripMenuItem18,
            toolStripSeparator7,
            toolStripMenuItem19,
            toolStripMenuItem20,
            toolStripSeparator8,
            toolStripMenuItem21,
            toolStripMenuItem22,
            toolStripMenuItem23,
            toolStripMenuItem24,
            toolStripSeparator9,
            toolStripMenuItem25,
            toolStripMenuItem26,
            toolStripMenuItem27,
            toolStripSeparator10,
            toolStripMenuItem28,
            toolStripMenuItem29,
            toolStripMenuItem30,
            toolStripSeparator11,
            toolStripMenuItem31,
            toolStripSeparator12,
            toolStripMenuItem32,
            toolStripMenuItem33,
            toolStripMenuItem34,
            toolStripMenuItem38,
            toolStripMenuItem39,
            toolStripSeparator13,
            toolStripMenuItem40,
            toolStripMenuItem41,
            toolStripSeparator14,
            toolStripMenuItem42,
            toolStripMenuItem43,
            toolStripSeparator15,
            toolStripMenuItem44});
      contextMenu2.Name = IH.A(3216);
      contextMenu2.Size = new System.Drawing.Size(386, 658);
      contextMenu2.Opening += new System.ComponentModel.CancelEventHandler(A);
      contextMenu2.MouseMove += new System.Windows.Forms.MouseEventHandler(D);
      toolStripMenuItem15.Name = IH.A(58391);
      toolStripMenuItem15.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem15.Text = IH.A(3352);
      toolStripMenuItem15.Click += new System.EventHandler(R);
      toolStripSeparator6.Name = IH.A(58490);
      toolStripSeparator6.Size = new System.Drawing.Size(382, 6);
      toolStripMenuItem16.Name = IH.A(58527);
      toolStripMenuItem16.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem16.Text = IH.A(58610);
      toolStripMenuItem16.Click += new System.EventHandler(I);
      toolStripMenuItem17.Name = IH.A(58677);
      toolStripMenuItem17.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem17.Text = IH.A(58792);
      toolStripMenuItem17.Click += new System.EventHandler(J);
      toolStripMenuItem18.Name = IH.A(58911);
      toolStripMenuItem18.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem18.Text = IH.A(58996);
      toolStripMenuItem18.Click += new System.EventHandler(PB);
      toolStripSeparator7.Name = IH.A(59117);
      toolStripSeparator7.Size = new System.Drawing.Size(382, 6);
      toolStripMenuItem19.Name = IH.A(59154);
      toolStripMenuItem19.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem19.Text = IH.A(59271);
      toolStripMenuItem19.Click += new System.EventHandler(L);
      toolStripMenuItem20.Name = IH.A(59344);
      toolStripMenuItem20.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem20.Text = IH.A(59413);
      toolStripMenuItem20.Click += new System.EventHandler(NF);
      toolStripSeparator8.Name = IH.A(59480);
      toolStripSeparator8.Size = new System.Drawing.Size(382, 6);
      toolStripMenuItem21.Name = IH.A(59517);
      toolStripMenuItem21.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem21.Text = IH.A(59634);
      toolStripMenuItem21.Click += new System.EventHandler(OnGE);
      toolStripMenuItem22.Name = IH.A(59681);
      toolStripMenuItem22.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem22.Text = IH.A(59750);
      toolStripMenuItem22.Click += new System.EventHandler(ME);
      toolStripMenuItem23.Name = IH.A(59803);
      toolStripMenuItem23.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem23.Text = IH.A(59910);
      toolStripMenuItem23.Click += new System.EventHandler(WE);
      toolStripMenuItem24.Name = IH.A(59987);
      toolStripMenuItem24.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem24.Text = IH.A(52703);
      toolStripMenuItem24.Click += new System.EventHandler(UE);
      toolStripSeparator9.Name = IH.A(60110);
      toolStripSeparator9.Size = new System.Drawing.Size(382, 6);
      toolStripMenuItem25.Name = IH.A(60149);
      toolStripMenuItem25.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem25.Text = IH.A(60208);
      toolStripMenuItem25.Click += new System.EventHandler(DF);
      toolStripMenuItem26.Name = IH.A(60237);
      toolStripMenuItem26.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem26.Text = IH.A(60332);
      toolStripMenuItem26.Click += new System.EventHandler(OI);
      toolStripMenuItem27.Name = IH.A(60443);
      toolStripMenuItem27.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem27.Text = IH.A(60546);
      toolStripMenuItem27.Click += new System.EventHandler(QI);
      toolStripSeparator10.Name = IH.A(60611);
      toolStripSeparator10.Size = new System.Drawing.Size(382, 6);
      toolStripMenuItem28.Name = IH.A(60640);
      toolStripMenuItem28.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem28.Text = IH.A(60723);
      toolStripMenuItem28.Click += new System.EventHandler(RI);
      toolStripMenuItem29.Name = IH.A(60840);
      toolStripMenuItem29.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem29.Text = IH.A(60970);
      toolStripMenuItem29.Click += new System.EventHandler(ReplaceMediaMenuItem_Click);
      toolStripMenuItem30.Name = IH.A(61079);
      toolStripMenuItem30.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem30.Text = IH.A(61170);
      toolStripMenuItem30.Click += new System.EventHandler(EditNoteMenuItem_Click);
      toolStripSeparator11.Name = IH.A(61235);
      toolStripSeparator11.Size = new System.Drawing.Size(382, 6);
      toolStripMenuItem31.Name = IH.A(61262);
      toolStripMenuItem31.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem31.Text = IH.A(61349);
      toolStripMenuItem31.Visible = false;
      toolStripSeparator12.Name = IH.A(61434);
      toolStripSeparator12.Size = new System.Drawing.Size(382, 6);
      toolStripMenuItem32.Name = IH.A(61463);
      toolStripMenuItem32.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem32.Text = IH.A(61552);
      toolStripMenuItem32.Click += new System.EventHandler(ImportListMenuItem_Click);
      toolStripMenuItem33.Name = IH.A(61657);
      toolStripMenuItem33.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem33.Text = IH.A(61718);
      toolStripMenuItem33.Click += new System.EventHandler(K);
      toolStripMenuItem34.DropDownItems.AddRange(new ToolStripItem[] {
            toolStripMenuItem35,
            toolStripMenuItem36,
            toolStripMenuItem37});
      toolStripMenuItem34.Name = IH.A(61777);
      toolStripMenuItem34.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem34.Text = IH.A(61852);
      toolStripMenuItem35.Name = IH.A(61897);
      toolStripMenuItem35.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.M;
      toolStripMenuItem35.Size = new System.Drawing.Size(211, 22);
      toolStripMenuItem35.Text = IH.A(61974);
      toolStripMenuItem35.Click += new System.EventHandler(MF);
      toolStripMenuItem36.Name = IH.A(62001);
      toolStripMenuItem36.Size = new System.Drawing.Size(211, 22);
      toolStripMenuItem36.Text = IH.A(62056);
      toolStripMenuItem36.Click += new System.EventHandler(LH);
      toolStripMenuItem37.Name = IH.A(62079);
      toolStripMenuItem37.Size = new System.Drawing.Size(211, 22);
      toolStripMenuItem37.Text = IH.A(62134);
      toolStripMenuItem37.Click += new System.EventHandler(MH);
      toolStripMenuItem38.Name = IH.A(62157);
      toolStripMenuItem38.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem38.Text = IH.A(62224);
      toolStripMenuItem38.Click += new System.EventHandler(HE);
      toolStripMenuItem39.Name = IH.A(62293);
      toolStripMenuItem39.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem39.Text = IH.A(62388);
      toolStripSeparator13.Name = IH.A(62443);
      toolStripSeparator13.Size = new System.Drawing.Size(382, 6);
      toolStripMenuItem40.Name = IH.A(62480);
      toolStripMenuItem40.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem40.Text = IH.A(62571);
      toolStripMenuItem40.Visible = false;
      toolStripMenuItem41.Name = IH.A(62668);
      toolStripMenuItem41.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem41.Text = IH.A(62798);
      toolStripMenuItem41.Click += new System.EventHandler(OnVE);
      toolStripSeparator14.Name = IH.A(62891);
      toolStripSeparator14.Size = new System.Drawing.Size(382, 6);
      toolStripMenuItem42.Name = IH.A(62930);
      toolStripMenuItem42.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.P;
      toolStripMenuItem42.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem42.Text = IH.A(63019);
      toolStripMenuItem42.Click += new System.EventHandler(ShowSelectedRowsButton_Click);
      toolStripMenuItem43.Name = IH.A(63094);
      toolStripMenuItem43.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.P;
      toolStripMenuItem43.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem43.Text = IH.A(63185);
      toolStripMenuItem43.Click += new System.EventHandler(ShowSelectedTrackEventsButton_Click);
      toolStripSeparator15.Name = IH.A(63254);
      toolStripSeparator15.Size = new System.Drawing.Size(382, 6);
      toolStripMenuItem44.Name = IH.A(63291);
      toolStripMenuItem44.Size = new System.Drawing.Size(385, 22);
      toolStripMenuItem44.Text = IH.A(63382);
      toolStripMenuItem44.Click += new System.EventHandler(GC);
      tabPage2.Controls.Add(groupBox5);
      tabPage2.Controls.Add(groupBox6);
      tabPage2.Controls.Add(groupBox7);
      tabPage2.Location = new System.Drawing.Point(4, 22);
      tabPage2.Name = IH.A(23348);
      tabPage2.Size = new System.Drawing.Size(761, 445);
      tabPage2.TabIndex = 4;
      tabPage2.Text = IH.A(63457);
      toolTip.SetToolTip(tabPage2, IH.A(56973));
      tabPage2.UseVisualStyleBackColor = true;
      groupBox5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      groupBox5.Controls.Add(checkBox16);
      groupBox5.Controls.Add(checkBox17);
      groupBox5.Controls.Add(label5);
      groupBox5.Controls.Add(label6);
      groupBox5.Controls.Add(radioButton15);
      groupBox5.Controls.Add(radioButton14);
      groupBox5.Controls.Add(button26);
      groupBox5.Controls.Add(button25);
      groupBox5.Controls.Add(label7);
      groupBox5.Controls.Add(listBox3);
      groupBox5.Enabled = false;
      groupBox5.Location = new System.Drawing.Point(355, 11);
      groupBox5.Name = IH.A(63502);
      groupBox5.Size = new System.Drawing.Size(398, 153);
      groupBox5.TabIndex = 1;
      groupBox5.TabStop = false;
      groupBox5.Text = IH.A(63535);
      checkBox16.AutoSize = true;
      checkBox16.Location = new System.Drawing.Point(250, 127);
      checkBox16.Name = IH.A(63596);
      checkBox16.Size = new System.Drawing.Size(53, 17);
      checkBox16.TabIndex = 9;
      checkBox16.Text = IH.A(63629);
      toolTip.SetToolTip(checkBox16, IH.A(63640));
      checkBox16.UseVisualStyleBackColor = true;
      checkBox17.AutoSize = true;
      checkBox17.Location = new System.Drawing.Point(192, 127);
      checkBox17.Name = IH.A(63808);
      checkBox17.Size = new System.Drawing.Size(53, 17);
      checkBox17.TabIndex = 8;
      checkBox17.Text = IH.A(63841);
      toolTip.SetToolTip(checkBox17, IH.A(63852));
      checkBox17.UseVisualStyleBackColor = true;
      label5.AutoSize = true;
      label5.Location = new System.Drawing.Point(6, 128);
      label5.Name = IH.A(64020);
      label5.Size = new System.Drawing.Size(178, 13);
      label5.TabIndex = 7;
      label5.Text = IH.A(64035);
      label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      label6.AutoSize = true;
      label6.Location = new System.Drawing.Point(307, 70);
      label6.Name = IH.A(64112);
      label6.Size = new System.Drawing.Size(32, 13);
      label6.TabIndex = 6;
      label6.Text = IH.A(64127);
      label7.AutoSize = true;
      label7.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label7.Location = new System.Drawing.Point(13, 17);
      label7.Name = IH.A(64136);
      label7.Size = new System.Drawing.Size(56, 13);
      label7.TabIndex = 0;
      label7.Text = IH.A(64149);
      groupBox6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      groupBox6.Controls.Add(checkedListBox1);
      groupBox6.Enabled = false;
      groupBox6.Location = new System.Drawing.Point(355, 175);
      groupBox6.Name = IH.A(64168);
      groupBox6.Size = new System.Drawing.Size(398, 258);
      groupBox6.TabIndex = 2;
      groupBox6.TabStop = false;
      groupBox6.Text = IH.A(64197);
      checkedListBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      checkedListBox1.CheckOnClick = true;
      checkedListBox1.FormattingEnabled = true;
      checkedListBox1.Location = new System.Drawing.Point(10, 17);
      checkedListBox1.Name = IH.A(64246);
      checkedListBox1.Size = new System.Drawing.Size(378, 212);
      checkedListBox1.TabIndex = 0;
      checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(A);
      groupBox7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      groupBox7.Controls.Add(radioButton22);
      groupBox7.Controls.Add(label8);
      groupBox7.Controls.Add(radioButton23);
      groupBox7.Controls.Add(button42);
      groupBox7.Controls.Add(checkBox18);
      groupBox7.Controls.Add(checkBox19);
      groupBox7.Controls.Add(checkBox20);
      groupBox7.Controls.Add(checkBox21);
      groupBox7.Controls.Add(groupBox8);
      groupBox7.Controls.Add(label9);
      groupBox7.Controls.Add(textBox8);
      groupBox7.Controls.Add(label10);
      groupBox7.Controls.Add(checkBox12);
      groupBox7.Controls.Add(checkBox11);
      groupBox7.Controls.Add(checkBox10);
      groupBox7.Controls.Add(checkBox9);
      groupBox7.Controls.Add(label11);
      groupBox7.Controls.Add(groupBox9);
      groupBox7.Controls.Add(label12);
      groupBox7.Controls.Add(textBox7);
      groupBox7.Controls.Add(label13);
      groupBox7.Controls.Add(comboBox5);
      groupBox7.Controls.Add(radioButton11);
      groupBox7.Controls.Add(checkBox8);
      groupBox7.Controls.Add(button24);
      groupBox7.Controls.Add(label14);
      groupBox7.Controls.Add(textBox6);
      groupBox7.Controls.Add(radioButton10);
      groupBox7.Controls.Add(radioButton9);
      groupBox7.Controls.Add(label15);
      groupBox7.Controls.Add(label16);
      groupBox7.Controls.Add(label17);
      groupBox7.Controls.Add(button23);
      groupBox7.Controls.Add(button22);
      groupBox7.Controls.Add(label18);
      groupBox7.Controls.Add(listBox2);
      groupBox7.Enabled = false;
      groupBox7.Location = new System.Drawing.Point(10, 10);
      groupBox7.Name = IH.A(64273);
      groupBox7.Size = new System.Drawing.Size(336, 426);
      groupBox7.TabIndex = 0;
      groupBox7.TabStop = false;
      groupBox7.Text = IH.A(64306);
      radioButton22.AutoSize = true;
      radioButton22.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton22.Location = new System.Drawing.Point(10, 206);
      radioButton22.Name = IH.A(64351);
      radioButton22.Size = new System.Drawing.Size(134, 17);
      radioButton22.TabIndex = 38;
      radioButton22.Text = IH.A(64384);
      toolTip.SetToolTip(radioButton22, IH.A(64431));
      radioButton22.UseVisualStyleBackColor = true;
      radioButton22.CheckedChanged += new System.EventHandler(TH);
      label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      label8.Location = new System.Drawing.Point(15, 200);
      label8.Name = IH.A(64741);
      label8.Size = new System.Drawing.Size(133, 3);
      label8.TabIndex = 37;
      radioButton23.AutoSize = true;
      radioButton23.Checked = true;
      radioButton23.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton23.Location = new System.Drawing.Point(10, 178);
      radioButton23.Name = IH.A(64756);
      radioButton23.Size = new System.Drawing.Size(130, 17);
      radioButton23.TabIndex = 36;
      radioButton23.TabStop = true;
      radioButton23.Text = IH.A(64793);
      toolTip.SetToolTip(radioButton23, IH.A(64836));
      radioButton23.UseVisualStyleBackColor = true;
      radioButton23.CheckedChanged += new System.EventHandler(OnJB);
      button42.Location = new System.Drawing.Point(9, 123);
      button42.Name = IH.A(65170);
      button42.Size = new System.Drawing.Size(149, 23);
      button42.TabIndex = 35;
      button42.Text = IH.A(65213);
      toolTip.SetToolTip(button42, IH.A(65264));
      button42.UseVisualStyleBackColor = true;
      button42.Click += new System.EventHandler(PH);
      checkBox18.AutoSize = true;
      checkBox18.Location = new System.Drawing.Point(192, 186);
      checkBox18.Name = IH.A(65406);
      checkBox18.Size = new System.Drawing.Size(92, 17);
      checkBox18.TabIndex = 34;
      checkBox18.Text = IH.A(65441);
      checkBox18.UseVisualStyleBackColor = true;
      checkBox19.AutoSize = true;
      checkBox19.Location = new System.Drawing.Point(172, 367);
      checkBox19.Name = IH.A(65470);
      checkBox19.Size = new System.Drawing.Size(15, 14);
      checkBox19.TabIndex = 33;
      toolTip.SetToolTip(checkBox19, IH.A(65507));
      checkBox19.UseVisualStyleBackColor = true;
      checkBox20.AutoSize = true;
      checkBox20.Location = new System.Drawing.Point(172, 340);
      checkBox20.Name = IH.A(65608);
      checkBox20.Size = new System.Drawing.Size(15, 14);
      checkBox20.TabIndex = 32;
      toolTip.SetToolTip(checkBox20, IH.A(65653));
      checkBox20.UseVisualStyleBackColor = true;
      checkBox21.AutoSize = true;
      checkBox21.Location = new System.Drawing.Point(172, 289);
      checkBox21.Name = IH.A(65768);
      checkBox21.Size = new System.Drawing.Size(15, 14);
      checkBox21.TabIndex = 31;
      toolTip.SetToolTip(checkBox21, IH.A(65807));
      checkBox21.UseVisualStyleBackColor = true;
      groupBox8.Controls.Add(radioButton24);
      groupBox8.Controls.Add(radioButton25);
      groupBox8.Controls.Add(textBox13);
      groupBox8.Location = new System.Drawing.Point(184, 32);
      groupBox8.Name = IH.A(1062);
      groupBox8.Size = new System.Drawing.Size(143, 59);
      groupBox8.TabIndex = 30;
      groupBox8.TabStop = false;
      groupBox8.Text = IH.A(65916);
      radioButton24.AutoSize = true;
      radioButton24.Checked = true;
      radioButton24.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton24.Location = new System.Drawing.Point(71, 37);
      radioButton24.Name = IH.A(65963);
      radioButton24.Size = new System.Drawing.Size(60, 17);
      radioButton24.TabIndex = 34;
      radioButton24.TabStop = true;
      radioButton24.Text = IH.A(38057);
      toolTip.SetToolTip(radioButton24, IH.A(45503));
      radioButton24.UseVisualStyleBackColor = true;
      radioButton24.Click += new System.EventHandler(SecondsToFramesButton_Click);
      radioButton25.AutoSize = true;
      radioButton25.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton25.Location = new System.Drawing.Point(71, 16);
      radioButton25.Name = IH.A(65992);
      radioButton25.Size = new System.Drawing.Size(64, 17);
      radioButton25.TabIndex = 33;
      radioButton25.Text = IH.A(38170);
      toolTip.SetToolTip(radioButton25, IH.A(45285));
      radioButton25.UseVisualStyleBackColor = true;
      radioButton25.Click += new System.EventHandler(FramesToSecondsButton_Click);
      textBox13.Location = new System.Drawing.Point(9, 25);
      textBox13.Name = IH.A(66023);
      textBox13.Size = new System.Drawing.Size(52, 21);
      textBox13.TabIndex = 32;
      textBox13.Text = IH.A(66052);
      textBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      toolTip.SetToolTip(textBox13, IH.A(66061));
      textBox13.KeyDown += new System.Windows.Forms.KeyEventHandler(C);
      textBox13.Leave += new System.EventHandler(NB);
      label9.AutoSize = true;
      label9.Enabled = false;
      label9.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label9.Location = new System.Drawing.Point(251, 368);
      label9.Name = IH.A(66309);
      label9.Size = new System.Drawing.Size(46, 13);
      label9.TabIndex = 27;
      label9.Text = IH.A(66330);
      label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      label10.Location = new System.Drawing.Point(15, 271);
      label10.Name = IH.A(66347);
      label10.Size = new System.Drawing.Size(133, 3);
      label10.TabIndex = 16;
      label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      label11.Location = new System.Drawing.Point(189, 177);
      label11.Name = IH.A(66362);
      label11.Size = new System.Drawing.Size(136, 2);
      label11.TabIndex = 13;
      label11.Text = IH.A(66362);
      groupBox9.Controls.Add(radioButton13);
      groupBox9.Controls.Add(radioButton12);
      groupBox9.Enabled = false;
      groupBox9.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      groupBox9.Location = new System.Drawing.Point(10, 315);
      groupBox9.Name = IH.A(66377);
      groupBox9.Size = new System.Drawing.Size(115, 64);
      groupBox9.TabIndex = 18;
      groupBox9.TabStop = false;
      groupBox9.Text = IH.A(66412);
      label12.AutoSize = true;
      label12.Enabled = false;
      label12.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label12.Location = new System.Drawing.Point(250, 290);
      label12.Name = IH.A(66449);
      label12.Size = new System.Drawing.Size(53, 13);
      label12.TabIndex = 22;
      label12.Text = IH.A(66474);
      label13.AutoSize = true;
      label13.Enabled = false;
      label13.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label13.Location = new System.Drawing.Point(271, 397);
      label13.Name = IH.A(66495);
      label13.Size = new System.Drawing.Size(54, 13);
      label13.TabIndex = 29;
      label13.Text = IH.A(66520);
      label14.AutoSize = true;
      label14.Enabled = false;
      label14.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label14.Location = new System.Drawing.Point(250, 341);
      label14.Name = IH.A(66539);
      label14.Size = new System.Drawing.Size(64, 13);
      label14.TabIndex = 25;
      label14.Text = IH.A(15958);
      label15.AutoSize = true;
      label15.Font = new System.Drawing.Font(IH.A(66562), 6.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label15.Location = new System.Drawing.Point(10, 101);
      label15.Name = IH.A(66603);
      label15.Size = new System.Drawing.Size(147, 12);
      label15.TabIndex = 9;
      label15.Text = IH.A(66618);
      label16.AutoSize = true;
      label16.Font = new System.Drawing.Font(IH.A(66562), 6.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label16.Location = new System.Drawing.Point(209, 13);
      label16.Name = IH.A(66687);
      label16.Size = new System.Drawing.Size(93, 12);
      label16.TabIndex = 2;
      label16.Text = IH.A(66702);
      label17.Font = new System.Drawing.Font(IH.A(35767), 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label17.Location = new System.Drawing.Point(185, 95);
      label17.Name = IH.A(66743);
      label17.Size = new System.Drawing.Size(142, 47);
      label17.TabIndex = 6;
      label17.Text = IH.A(66758);
      label18.AutoSize = true;
      label18.Font = new System.Drawing.Font(IH.A(35767), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label18.Location = new System.Drawing.Point(9, 17);
      label18.Name = IH.A(66881);
      label18.Size = new System.Drawing.Size(59, 15);
      label18.TabIndex = 0;
      label18.Text = IH.A(58347);
      tabPage3.Controls.Add(checkBox22);
      tabPage3.Controls.Add(label19);
      tabPage3.Controls.Add(groupBox10);
      tabPage3.Controls.Add(listView1);
      tabPage3.Controls.Add(button43);
      tabPage3.Controls.Add(button44);
      tabPage3.Controls.Add(label20);
      tabPage3.Controls.Add(textBox14);
      tabPage3.Controls.Add(button45);
      tabPage3.Controls.Add(button46);
      tabPage3.Controls.Add(button47);
      tabPage3.Controls.Add(label21);
      tabPage3.Controls.Add(textBox11);
      tabPage3.Controls.Add(groupBox11);
      tabPage3.Controls.Add(button34);
      tabPage3.Controls.Add(button35);
      tabPage3.Controls.Add(button36);
      tabPage3.Controls.Add(button37);
      tabPage3.Controls.Add(button38);
      tabPage3.Controls.Add(button39);
      tabPage3.Controls.Add(button40);
      tabPage3.Controls.Add(label22);
      tabPage3.Controls.Add(button32);
      tabPage3.Controls.Add(button33);
      tabPage3.Controls.Add(checkBox14);
      tabPage3.Controls.Add(label23);
      tabPage3.Controls.Add(label24);
      tabPage3.Controls.Add(listBox5);
      tabPage3.Controls.Add(listBox4);
      tabPage3.Controls.Add(groupBox12);
      tabPage3.Location = new System.Drawing.Point(4, 22);
      tabPage3.Name = IH.A(23375);
      tabPage3.Padding = new System.Windows.Forms.Padding(3);
      tabPage3.Size = new System.Drawing.Size(761, 445);
      tabPage3.TabIndex = 1;
      tabPage3.Text = IH.A(66894);
      toolTip.SetToolTip(tabPage3, IH.A(56973));
      tabPage3.UseVisualStyleBackColor = true;
      checkBox22.Location = new System.Drawing.Point(263, 191);
      checkBox22.Name = IH.A(66941);
      checkBox22.Size = new System.Drawing.Size(149, 35);
      checkBox22.TabIndex = 41;
      checkBox22.Text = IH.A(66984);
      toolTip.SetToolTip(checkBox22, IH.A(67087));
      checkBox22.UseVisualStyleBackColor = true;
      label19.AutoSize = true;
      label19.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label19.Location = new System.Drawing.Point(9, 279);
      label19.Name = IH.A(67401);
      label19.Size = new System.Drawing.Size(123, 13);
      label19.TabIndex = 40;
      label19.Text = IH.A(67416);
      groupBox10.Controls.Add(radioButton20);
      groupBox10.Controls.Add(radioButton21);
      groupBox10.Controls.Add(radioButton26);
      groupBox10.Location = new System.Drawing.Point(139, 187);
      groupBox10.Name = IH.A(67465);
      groupBox10.Size = new System.Drawing.Size(112, 84);
      groupBox10.TabIndex = 39;
      groupBox10.TabStop = false;
      groupBox10.Text = IH.A(67484);
      radioButton26.AutoSize = true;
      radioButton26.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      radioButton26.Location = new System.Drawing.Point(7, 59);
      radioButton26.Name = IH.A(67501);
      radioButton26.Size = new System.Drawing.Size(48, 17);
      radioButton26.TabIndex = 35;
      radioButton26.Text = IH.A(28494);
      toolTip.SetToolTip(radioButton26, IH.A(67530));
      radioButton26.UseVisualStyleBackColor = true;
      radioButton26.CheckedChanged += new System.EventHandler(DB);
      listView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      listView1.CheckBoxes = true;
      listView1.Columns.AddRange(new ColumnHeader[] {
            columnHeader1});
      listView1.Location = new System.Drawing.Point(12, 297);
      listView1.Name = IH.A(67688);
      listView1.Size = new System.Drawing.Size(182, 133);
      listView1.TabIndex = 38;
      listView1.UseCompatibleStateImageBehavior = false;
      listView1.View = System.Windows.Forms.View.List;
      columnHeader1.Width = 500;
      button43.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button43.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button43.Location = new System.Drawing.Point(683, 400);
      button43.Name = IH.A(67719);
      button43.Size = new System.Drawing.Size(66, 30);
      button43.TabIndex = 37;
      button43.Text = IH.A(67752);
      toolTip.SetToolTip(button43, IH.A(67769));
      button43.UseVisualStyleBackColor = true;
      button43.Click += new System.EventHandler(II);
      button44.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button44.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button44.Location = new System.Drawing.Point(683, 367);
      button44.Name = IH.A(67953);
      button44.Size = new System.Drawing.Size(66, 26);
      button44.TabIndex = 36;
      button44.Text = IH.A(47343);
      toolTip.SetToolTip(button44, IH.A(68002));
      button44.UseVisualStyleBackColor = true;
      button44.Click += new System.EventHandler(FI);
      label20.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      label20.AutoSize = true;
      label20.Location = new System.Drawing.Point(508, 239);
      label20.Name = IH.A(68101);
      label20.Size = new System.Drawing.Size(58, 13);
      label20.TabIndex = 34;
      label20.Text = IH.A(68116);
      textBox14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      textBox14.Location = new System.Drawing.Point(419, 235);
      textBox14.Name = IH.A(68139);
      textBox14.Size = new System.Drawing.Size(83, 21);
      textBox14.TabIndex = 33;
      textBox14.Text = IH.A(68172);
      toolTip.SetToolTip(textBox14, IH.A(68195));
      textBox14.KeyDown += new System.Windows.Forms.KeyEventHandler(P);
      button45.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button45.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button45.Location = new System.Drawing.Point(417, 261);
      button45.Name = IH.A(68359);
      button45.Size = new System.Drawing.Size(154, 30);
      button45.TabIndex = 32;
      button45.Text = IH.A(68392);
      toolTip.SetToolTip(button45, resources.GetString(IH.A(68443)));
      button45.UseVisualStyleBackColor = true;
      button45.Click += new System.EventHandler(UH);
      button46.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button46.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button46.Location = new System.Drawing.Point(613, 160);
      button46.Name = IH.A(68492);
      button46.Size = new System.Drawing.Size(124, 25);
      button46.TabIndex = 29;
      button46.Text = IH.A(68523);
      toolTip.SetToolTip(button46, resources.GetString(IH.A(68564)));
      button46.UseVisualStyleBackColor = true;
      button46.Click += new System.EventHandler(U);
      button47.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      button47.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      button47.Location = new System.Drawing.Point(613, 125);
      button47.Name = IH.A(68611);
      button47.Size = new System.Drawing.Size(124, 23);
      button47.TabIndex = 23;
      button47.Text = IH.A(68640);
      toolTip.SetToolTip(button47, resources.GetString(IH.A(68683)));
      button47.UseVisualStyleBackColor = true;
      label21.AutoSize = true;
      label21.Enabled = false;
      label21.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label21.Location = new System.Drawing.Point(260, 231);
      label21.Name = IH.A(68728);
      label21.Size = new System.Drawing.Size(125, 13);
      label21.TabIndex = 4;
      label21.Text = IH.A(68743);
      groupBox11.Controls.Add(checkBox23);
      groupBox11.Controls.Add(radioButton27);
      groupBox11.Controls.Add(radioButton28);
      groupBox11.Location = new System.Drawing.Point(12, 187);
      groupBox11.Name = IH.A(68796);
      groupBox11.Size = new System.Drawing.Size(119, 84);
      groupBox11.TabIndex = 1;
      groupBox11.TabStop = false;
      groupBox11.Text = IH.A(68815);
      checkBox23.AutoSize = true;
      checkBox23.Font = new System.Drawing.Font(IH.A(410), 7F);
      checkBox23.Location = new System.Drawing.Point(10, 60);
      checkBox23.Name = IH.A(68828);
      checkBox23.Size = new System.Drawing.Size(102, 17);
      checkBox23.TabIndex = 2;
      checkBox23.Text = IH.A(68865);
      toolTip.SetToolTip(checkBox23, IH.A(68902));
      checkBox23.UseVisualStyleBackColor = true;
      checkBox23.CheckedChanged += new System.EventHandler(SF);
      radioButton27.AutoSize = true;
      radioButton27.Location = new System.Drawing.Point(9, 36);
      radioButton27.Name = IH.A(69170);
      radioButton27.Size = new System.Drawing.Size(62, 17);
      radioButton27.TabIndex = 1;
      radioButton27.Text = IH.A(33255);
      toolTip.SetToolTip(radioButton27, IH.A(69197));
      radioButton27.UseVisualStyleBackColor = true;
      radioButton27.Click += new System.EventHandler(QF);
      radioButton28.AutoSize = true;
      radioButton28.Checked = true;
      radioButton28.Location = new System.Drawing.Point(9, 14);
      radioButton28.Name = IH.A(69252);
      radioButton28.Size = new System.Drawing.Size(64, 17);
      radioButton28.TabIndex = 0;
      radioButton28.TabStop = true;
      radioButton28.Text = IH.A(33270);
      toolTip.SetToolTip(radioButton28, IH.A(69279));
      radioButton28.UseVisualStyleBackColor = true;
      radioButton28.Click += new System.EventHandler(OnRF);
      label22.AutoSize = true;
      label22.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label22.Location = new System.Drawing.Point(205, 279);
      label22.Name = IH.A(69334);
      label22.Size = new System.Drawing.Size(134, 13);
      label22.TabIndex = 8;
      label22.Text = IH.A(69363);
      label23.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      label23.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label23.Location = new System.Drawing.Point(427, 16);
      label23.Name = IH.A(69416);
      label23.Size = new System.Drawing.Size(304, 39);
      label23.TabIndex = 17;
      label23.Text = IH.A(69429);
      label24.AutoSize = true;
      label24.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label24.Location = new System.Drawing.Point(428, 56);
      label24.Name = IH.A(69649);
      label24.Size = new System.Drawing.Size(93, 13);
      label24.TabIndex = 18;
      label24.Text = IH.A(581);
      listBox5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      listBox5.ContextMenuStrip = contextMenu3;
      listBox5.FormattingEnabled = true;
      listBox5.Location = new System.Drawing.Point(208, 297);
      listBox5.Name = IH.A(69662);
      listBox5.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      listBox5.Size = new System.Drawing.Size(464, 134);
      listBox5.TabIndex = 9;
      toolTip.SetToolTip(listBox5, IH.A(69683));
      listBox5.SelectedIndexChanged += new System.EventHandler(BG);
      listBox5.DoubleClick += new System.EventHandler(AG);
      listBox5.KeyDown += new System.Windows.Forms.KeyEventHandler(xa);
      contextMenu3.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItem45,
            toolStripSeparator16,
            toolStripMenuItem46,
            toolStripMenuItem47,
            toolStripMenuItem48,
            toolStripSeparator17,
            toolStripMenuItem49,
            toolStripMenuItem50,
            toolStripSeparator18,
            toolStripMenuItem51,
            toolStripSeparator19,
            toolStripMenuItem52,
            toolStripMenuItem53});
      contextMenu3.Name = IH.A(69740);
      contextMenu3.Size = new System.Drawing.Size(348, 226);
      toolStripMenuItem45.Name = IH.A(69775);
      toolStripMenuItem45.Size = new System.Drawing.Size(347, 22);
      toolStripMenuItem45.Text = IH.A(69878);
      toolStripMenuItem45.Click += new System.EventHandler(MI);
      toolStripSeparator16.Name = IH.A(69965);
      toolStripSeparator16.Size = new System.Drawing.Size(344, 6);
      toolStripMenuItem46.Name = IH.A(69994);
      toolStripMenuItem46.Size = new System.Drawing.Size(347, 22);
      toolStripMenuItem46.Text = IH.A(70093);
      toolStripMenuItem46.Click += new System.EventHandler(NI);
      toolStripMenuItem47.Name = IH.A(70166);
      toolStripMenuItem47.Size = new System.Drawing.Size(347, 22);
      toolStripMenuItem47.Text = IH.A(70267);
      toolStripMenuItem47.Click += new System.EventHandler(JI);
      toolStripMenuItem48.Name = IH.A(70342);
      toolStripMenuItem48.Size = new System.Drawing.Size(347, 22);
      toolStripMenuItem48.Text = IH.A(70437);
      toolStripMenuItem48.Click += new System.EventHandler(VF);
      toolStripSeparator17.Name = IH.A(70506);
      toolStripSeparator17.Size = new System.Drawing.Size(344, 6);
      toolStripMenuItem49.Name = IH.A(3466);
      toolStripMenuItem49.Size = new System.Drawing.Size(347, 22);
      toolStripMenuItem49.Text = IH.A(70545);
      toolStripMenuItem49.Click += new System.EventHandler(HI);
      toolStripMenuItem50.Name = IH.A(70586);
      toolStripMenuItem50.ShortcutKeys = System.Windows.Forms.Keys.Delete;
      toolStripMenuItem50.Size = new System.Drawing.Size(347, 22);
      toolStripMenuItem50.Text = IH.A(70645);
      toolStripMenuItem50.Click += new System.EventHandler(GI);
      toolStripSeparator18.Name = IH.A(70692);
      toolStripSeparator18.Size = new System.Drawing.Size(344, 6);
      toolStripMenuItem51.Name = IH.A(70731);
      toolStripMenuItem51.Size = new System.Drawing.Size(347, 22);
      toolStripMenuItem51.Text = IH.A(70796);
      toolStripSeparator19.Name = IH.A(70837);
      toolStripSeparator19.Size = new System.Drawing.Size(344, 6);
      toolStripMenuItem52.Name = IH.A(70876);
      toolStripMenuItem52.Size = new System.Drawing.Size(347, 22);
      toolStripMenuItem52.Text = IH.A(70973);
      toolStripMenuItem52.Click += new System.EventHandler(OnWB);
      toolStripMenuItem53.Name = IH.A(71084);
      toolStripMenuItem53.Size = new System.Drawing.Size(347, 22);
      toolStripMenuItem53.Text = IH.A(71183);
      toolStripMenuItem53.Click += new System.EventHandler(OB);
      groupBox12.Controls.Add(button48);
      groupBox12.Controls.Add(label25);
      groupBox12.Controls.Add(listView2);
      groupBox12.Controls.Add(button21);
      groupBox12.Controls.Add(button20);
      groupBox12.Controls.Add(button19);
      groupBox12.Controls.Add(label26);
      groupBox12.Controls.Add(listBox1);
      groupBox12.Enabled = false;
      groupBox12.Location = new System.Drawing.Point(11, 8);
      groupBox12.Name = IH.A(71292);
      groupBox12.Size = new System.Drawing.Size(401, 176);
      groupBox12.TabIndex = 0;
      groupBox12.TabStop = false;
      groupBox12.Text = IH.A(71323);
      button48.Location = new System.Drawing.Point(172, 17);
      button48.Name = IH.A(71366);
      button48.Size = new System.Drawing.Size(46, 23);
      button48.TabIndex = 41;
      button48.Text = IH.A(71389);
      toolTip.SetToolTip(button48, IH.A(71400));
      button48.UseVisualStyleBackColor = true;
      button48.Click += new System.EventHandler(PI);
      label25.AutoSize = true;
      label25.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label25.Location = new System.Drawing.Point(8, 27);
      label25.Name = IH.A(71461);
      label25.Size = new System.Drawing.Size(147, 13);
      label25.TabIndex = 40;
      label25.Text = IH.A(71476);
      listView2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      listView2.CheckBoxes = true;
      listView2.Columns.AddRange(new ColumnHeader[] {
            columnHeader2});
      listView2.Location = new System.Drawing.Point(6, 46);
      listView2.Name = IH.A(71537);
      listView2.Size = new System.Drawing.Size(212, 122);
      listView2.TabIndex = 39;
      listView2.UseCompatibleStateImageBehavior = false;
      listView2.View = System.Windows.Forms.View.List;
      columnHeader2.Width = 500;
      label26.AutoSize = true;
      label26.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label26.Location = new System.Drawing.Point(241, 13);
      label26.Name = IH.A(71564);
      label26.Size = new System.Drawing.Size(91, 13);
      label26.TabIndex = 0;
      label26.Text = IH.A(71583);
      tabPage4.Controls.Add(groupBox13);
      tabPage4.Controls.Add(groupBox14);
      tabPage4.Controls.Add(groupBox15);
      tabPage4.Location = new System.Drawing.Point(4, 22);
      tabPage4.Name = IH.A(23396);
      tabPage4.Size = new System.Drawing.Size(761, 445);
      tabPage4.TabIndex = 5;
      tabPage4.Text = IH.A(71620);
      toolTip.SetToolTip(tabPage4, IH.A(56973));
      tabPage4.UseVisualStyleBackColor = true;
      groupBox13.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      groupBox13.Controls.Add(checkBox7);
      groupBox13.Controls.Add(label27);
      groupBox13.Controls.Add(textBox5);
      groupBox13.Controls.Add(checkBox6);
      groupBox13.Location = new System.Drawing.Point(385, 381);
      groupBox13.Name = IH.A(71645);
      groupBox13.Size = new System.Drawing.Size(363, 51);
      groupBox13.TabIndex = 2;
      groupBox13.TabStop = false;
      groupBox13.Text = IH.A(71668);
      label27.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      label27.Location = new System.Drawing.Point(130, 15);
      label27.Name = IH.A(71703);
      label27.Size = new System.Drawing.Size(53, 28);
      label27.TabIndex = 1;
      label27.Text = IH.A(71718);
      label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      groupBox14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      groupBox14.Controls.Add(button18);
      groupBox14.Controls.Add(treeView1);
      groupBox14.Enabled = false;
      groupBox14.Location = new System.Drawing.Point(385, 11);
      groupBox14.Name = IH.A(71751);
      groupBox14.Size = new System.Drawing.Size(363, 361);
      groupBox14.TabIndex = 1;
      groupBox14.TabStop = false;
      groupBox14.Text = IH.A(71786);
      treeView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      treeView1.ContextMenuStrip = contextMenu4;
      treeView1.Indent = 14;
      treeView1.Location = new System.Drawing.Point(11, 50);
      treeView1.Name = IH.A(71839);
      treeView1.Size = new System.Drawing.Size(342, 303);
      treeView1.TabIndex = 1;
      treeView1.MouseClick += new System.Windows.Forms.MouseEventHandler(GroupsTree_MouseClick);
      contextMenu4.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItem54,
            toolStripMenuItem55,
            toolStripSeparator20,
            toolStripMenuItem56,
            toolStripMenuItem57,
            toolStripMenuItem58,
            toolStripSeparator21,
            toolStripMenuItem59});
      contextMenu4.Name = IH.A(71866);
      contextMenu4.Size = new System.Drawing.Size(242, 148);
      contextMenu4.Text = IH.A(71901);
      contextMenu4.Opening += new System.ComponentModel.CancelEventHandler(GroupsMenu_Opening);
      toolStripMenuItem54.Name = IH.A(71964);
      toolStripMenuItem54.Size = new System.Drawing.Size(241, 22);
      toolStripMenuItem54.Text = IH.A(72029);
      toolStripMenuItem54.Click += new System.EventHandler(RE);
      toolStripMenuItem55.Name = IH.A(72062);
      toolStripMenuItem55.Size = new System.Drawing.Size(241, 22);
      toolStripMenuItem55.Text = IH.A(72131);
      toolStripMenuItem55.Click += new System.EventHandler(SE);
      toolStripSeparator20.Name = IH.A(72168);
      toolStripSeparator20.Size = new System.Drawing.Size(238, 6);
      toolStripSeparator20.Visible = false;
      toolStripMenuItem56.Name = IH.A(72197);
      toolStripMenuItem56.Size = new System.Drawing.Size(241, 22);
      toolStripMenuItem56.Text = IH.A(71901);
      toolStripMenuItem56.Visible = false;
      toolStripMenuItem56.Click += new System.EventHandler(TE);
      toolStripMenuItem57.Name = IH.A(72284);
      toolStripMenuItem57.Size = new System.Drawing.Size(241, 22);
      toolStripMenuItem57.Text = IH.A(72375);
      toolStripMenuItem57.Visible = false;
      toolStripMenuItem58.Name = IH.A(72442);
      toolStripMenuItem58.Size = new System.Drawing.Size(241, 22);
      toolStripMenuItem58.Text = IH.A(72513);
      toolStripMenuItem58.Visible = false;
      toolStripSeparator21.Name = IH.A(72568);
      toolStripSeparator21.Size = new System.Drawing.Size(238, 6);
      toolStripSeparator21.Visible = false;
      toolStripMenuItem59.Name = IH.A(72597);
      toolStripMenuItem59.Size = new System.Drawing.Size(241, 22);
      toolStripMenuItem59.Text = IH.A(72662);
      toolStripMenuItem59.Visible = false;
      groupBox15.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      groupBox15.Controls.Add(button49);
      groupBox15.Controls.Add(button50);
      groupBox15.Controls.Add(label28);
      groupBox15.Controls.Add(label29);
      groupBox15.Controls.Add(label30);
      groupBox15.Controls.Add(comboBox4);
      groupBox15.Controls.Add(button17);
      groupBox15.Controls.Add(checkBox5);
      groupBox15.Controls.Add(button16);
      groupBox15.Controls.Add(radioButton8);
      groupBox15.Controls.Add(checkBox24);
      groupBox15.Controls.Add(label31);
      groupBox15.Controls.Add(textBox4);
      groupBox15.Controls.Add(label32);
      groupBox15.Controls.Add(button15);
      groupBox15.Controls.Add(button14);
      groupBox15.Controls.Add(label33);
      groupBox15.Controls.Add(button13);
      groupBox15.Controls.Add(button12);
      groupBox15.Controls.Add(button11);
      groupBox15.Controls.Add(button10);
      groupBox15.Controls.Add(label34);
      groupBox15.Controls.Add(textBox3);
      groupBox15.Controls.Add(radioButton7);
      groupBox15.Controls.Add(radioButton6);
      groupBox15.Controls.Add(label35);
      groupBox15.Controls.Add(listBox6);
      groupBox15.Controls.Add(label36);
      groupBox15.Controls.Add(comboBox9);
      groupBox15.Controls.Add(label37);
      groupBox15.Controls.Add(comboBox3);
      groupBox15.Enabled = false;
      groupBox15.Location = new System.Drawing.Point(11, 11);
      groupBox15.Name = IH.A(72713);
      groupBox15.Size = new System.Drawing.Size(364, 425);
      groupBox15.TabIndex = 0;
      groupBox15.TabStop = false;
      groupBox15.Text = IH.A(72756);
      button49.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      button49.Font = new System.Drawing.Font(IH.A(14348), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      button49.Location = new System.Drawing.Point(332, 330);
      button49.Name = IH.A(72801);
      button49.Size = new System.Drawing.Size(24, 23);
      button49.TabIndex = 30;
      button49.Text = IH.A(72830);
      toolTip.SetToolTip(button49, IH.A(72833));
      button49.UseVisualStyleBackColor = true;
      button50.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      button50.Font = new System.Drawing.Font(IH.A(14348), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      button50.Location = new System.Drawing.Point(306, 330);
      button50.Name = IH.A(72985);
      button50.Size = new System.Drawing.Size(24, 23);
      button50.TabIndex = 29;
      button50.Text = IH.A(73014);
      toolTip.SetToolTip(button50, IH.A(73017));
      button50.UseVisualStyleBackColor = true;
      label28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      label28.Location = new System.Drawing.Point(206, 51);
      label28.Name = IH.A(73169);
      label28.Size = new System.Drawing.Size(144, 2);
      label28.TabIndex = 14;
      label28.Text = IH.A(73169);
      label29.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      label29.Location = new System.Drawing.Point(209, 310);
      label29.Name = IH.A(73184);
      label29.Size = new System.Drawing.Size(146, 13);
      label29.TabIndex = 25;
      label29.Text = IH.A(16016);
      label30.AutoSize = true;
      label30.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label30.Location = new System.Drawing.Point(9, 162);
      label30.Name = IH.A(73225);
      label30.Size = new System.Drawing.Size(78, 13);
      label30.TabIndex = 7;
      label30.Text = IH.A(73240);
      checkBox24.AutoSize = true;
      checkBox24.Location = new System.Drawing.Point(10, 42);
      checkBox24.Name = IH.A(73275);
      checkBox24.Size = new System.Drawing.Size(142, 17);
      checkBox24.TabIndex = 2;
      checkBox24.Text = IH.A(73308);
      checkBox24.UseVisualStyleBackColor = true;
      label31.Font = new System.Drawing.Font(IH.A(35767), 9F);
      label31.Location = new System.Drawing.Point(208, 240);
      label31.Name = IH.A(73359);
      label31.Size = new System.Drawing.Size(147, 41);
      label31.TabIndex = 24;
      label31.Text = IH.A(73386);
      label32.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      label32.Location = new System.Drawing.Point(206, 233);
      label32.Name = IH.A(73518);
      label32.Size = new System.Drawing.Size(144, 2);
      label32.TabIndex = 23;
      label32.Text = IH.A(73518);
      label33.Font = new System.Drawing.Font(IH.A(35767), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label33.Location = new System.Drawing.Point(220, 166);
      label33.Name = IH.A(73533);
      label33.Size = new System.Drawing.Size(123, 33);
      label33.TabIndex = 20;
      label33.Text = IH.A(73548);
      label34.AutoSize = true;
      label34.Enabled = false;
      label34.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label34.Location = new System.Drawing.Point(237, 121);
      label34.Name = IH.A(73661);
      label34.Size = new System.Drawing.Size(89, 13);
      label34.TabIndex = 18;
      label34.Text = IH.A(73690);
      label35.AutoSize = true;
      label35.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label35.Location = new System.Drawing.Point(9, 236);
      label35.Name = IH.A(73723);
      label35.Size = new System.Drawing.Size(90, 13);
      label35.TabIndex = 10;
      label35.Text = IH.A(15210);
      label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      listBox6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      listBox6.ContextMenuStrip = contextMenu5;
      listBox6.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      listBox6.FormattingEnabled = true;
      listBox6.Location = new System.Drawing.Point(10, 254);
      listBox6.Name = IH.A(73750);
      listBox6.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      listBox6.Size = new System.Drawing.Size(184, 160);
      listBox6.Sorted = true;
      listBox6.TabIndex = 11;
      toolTip.SetToolTip(listBox6, IH.A(73783));
      contextMenu5.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItem60,
            toolStripMenuItem61,
            toolStripMenuItem62});
      contextMenu5.Name = IH.A(73935);
      contextMenu5.Size = new System.Drawing.Size(438, 70);
      contextMenu5.Opening += new System.ComponentModel.CancelEventHandler(PointsMenu_Opening);
      toolStripMenuItem60.Name = IH.A(73970);
      toolStripMenuItem60.Size = new System.Drawing.Size(437, 22);
      toolStripMenuItem60.Text = IH.A(74049);
      toolStripMenuItem60.Visible = false;
      toolStripMenuItem60.Click += new System.EventHandler(EF);
      toolStripMenuItem61.Name = IH.A(74201);
      toolStripMenuItem61.Size = new System.Drawing.Size(437, 22);
      toolStripMenuItem61.Text = IH.A(74328);
      toolStripMenuItem61.Click += new System.EventHandler(FF);
      toolStripMenuItem62.Name = IH.A(74429);
      toolStripMenuItem62.Size = new System.Drawing.Size(437, 22);
      toolStripMenuItem62.Text = IH.A(74591);
      toolStripMenuItem62.Click += new System.EventHandler(GF);
      label36.AutoSize = true;
      label36.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label36.Location = new System.Drawing.Point(9, 112);
      label36.Name = IH.A(74727);
      label36.Size = new System.Drawing.Size(81, 13);
      label36.TabIndex = 5;
      label36.Text = IH.A(74742);
      comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      comboBox9.Font = new System.Drawing.Font(IH.A(35767), 8F);
      comboBox9.FormattingEnabled = true;
      comboBox9.Location = new System.Drawing.Point(9, 130);
      comboBox9.Name = IH.A(74773);
      comboBox9.Size = new System.Drawing.Size(169, 23);
      comboBox9.TabIndex = 6;
      toolTip.SetToolTip(comboBox9, IH.A(74806));
      comboBox9.SelectedIndexChanged += new System.EventHandler(EnvelopeCombo_SelectedIndexChanged);
      label37.AutoSize = true;
      label37.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label37.Location = new System.Drawing.Point(9, 64);
      label37.Name = IH.A(74921);
      label37.Size = new System.Drawing.Size(62, 13);
      label37.TabIndex = 3;
      label37.Text = IH.A(58347);
      tabPage5.Controls.Add(groupBox16);
      tabPage5.Location = new System.Drawing.Point(4, 22);
      tabPage5.Name = IH.A(23415);
      tabPage5.Size = new System.Drawing.Size(761, 445);
      tabPage5.TabIndex = 3;
      tabPage5.Text = IH.A(74936);
      toolTip.SetToolTip(tabPage5, IH.A(56973));
      tabPage5.UseVisualStyleBackColor = true;
      groupBox16.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      groupBox16.Controls.Add(groupBox17);
      groupBox16.Controls.Add(groupBox21);
      groupBox16.Controls.Add(treeView3);
      groupBox16.Location = new System.Drawing.Point(5, 8);
      groupBox16.Name = IH.A(74963);
      groupBox16.Size = new System.Drawing.Size(742, 416);
      groupBox16.TabIndex = 0;
      groupBox16.TabStop = false;
      groupBox16.Text = IH.A(74990);
      groupBox17.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      groupBox17.Controls.Add(checkBox25);
      groupBox17.Controls.Add(checkBox26);
      groupBox17.Controls.Add(groupBox18);
      groupBox17.Controls.Add(groupBox19);
      groupBox17.Controls.Add(progressBar1);
      groupBox17.Controls.Add(groupBox20);
      groupBox17.Controls.Add(button9);
      groupBox17.Controls.Add(button8);
      groupBox17.Controls.Add(button7);
      groupBox17.Controls.Add(button6);
      groupBox17.Controls.Add(label41);
      groupBox17.Controls.Add(comboBox2);
      groupBox17.Controls.Add(button5);
      groupBox17.Controls.Add(button4);
      groupBox17.Controls.Add(button3);
      groupBox17.Controls.Add(treeView2);
      groupBox17.Controls.Add(comboBox1);
      groupBox17.Controls.Add(label42);
      groupBox17.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      groupBox17.Location = new System.Drawing.Point(333, 15);
      groupBox17.Name = IH.A(75099);
      groupBox17.Size = new System.Drawing.Size(399, 395);
      groupBox17.TabIndex = 2;
      groupBox17.TabStop = false;
      groupBox17.Text = IH.A(75120);
      checkBox25.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      checkBox25.AutoSize = true;
      checkBox25.Location = new System.Drawing.Point(13, 342);
      checkBox25.Name = IH.A(75197);
      checkBox25.Size = new System.Drawing.Size(140, 17);
      checkBox25.TabIndex = 19;
      checkBox25.Text = IH.A(75242);
      toolTip.SetToolTip(checkBox25, IH.A(75291));
      checkBox25.UseVisualStyleBackColor = true;
      checkBox26.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      checkBox26.AutoSize = true;
      checkBox26.Location = new System.Drawing.Point(12, 320);
      checkBox26.Name = IH.A(75491);
      checkBox26.Size = new System.Drawing.Size(146, 17);
      checkBox26.TabIndex = 18;
      checkBox26.Text = IH.A(75528);
      toolTip.SetToolTip(checkBox26, IH.A(75581));
      checkBox26.UseVisualStyleBackColor = true;
      groupBox18.Controls.Add(label38);
      groupBox18.Controls.Add(textBox15);
      groupBox18.Location = new System.Drawing.Point(13, 58);
      groupBox18.Name = IH.A(75775);
      groupBox18.Size = new System.Drawing.Size(291, 38);
      groupBox18.TabIndex = 17;
      groupBox18.TabStop = false;
      groupBox18.Visible = false;
      label38.AutoSize = true;
      label38.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label38.Location = new System.Drawing.Point(111, 15);
      label38.Name = IH.A(75798);
      label38.Size = new System.Drawing.Size(172, 13);
      label38.TabIndex = 0;
      label38.Text = IH.A(75813);
      textBox15.Enabled = false;
      textBox15.Location = new System.Drawing.Point(5, 12);
      textBox15.Name = IH.A(75884);
      textBox15.Size = new System.Drawing.Size(97, 21);
      textBox15.TabIndex = 1;
      textBox15.Text = IH.A(75923);
      textBox15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      toolTip.SetToolTip(textBox15, IH.A(75934));
      groupBox19.Controls.Add(label39);
      groupBox19.Controls.Add(textBox1);
      groupBox19.Controls.Add(radioButton29);
      groupBox19.Controls.Add(radioButton30);
      groupBox19.Location = new System.Drawing.Point(13, 58);
      groupBox19.Name = IH.A(76208);
      groupBox19.Size = new System.Drawing.Size(291, 38);
      groupBox19.TabIndex = 2;
      groupBox19.TabStop = false;
      groupBox19.Visible = false;
      label39.AutoSize = true;
      label39.Enabled = false;
      label39.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label39.Location = new System.Drawing.Point(223, 15);
      label39.Name = IH.A(76235);
      label39.Size = new System.Drawing.Size(62, 13);
      label39.TabIndex = 3;
      label39.Text = IH.A(76250);
      radioButton29.AutoSize = true;
      radioButton29.Location = new System.Drawing.Point(93, 13);
      radioButton29.Name = IH.A(76273);
      radioButton29.Size = new System.Drawing.Size(70, 17);
      radioButton29.TabIndex = 1;
      radioButton29.Text = IH.A(27121);
      toolTip.SetToolTip(radioButton29, IH.A(76312));
      radioButton29.UseVisualStyleBackColor = true;
      radioButton30.AutoSize = true;
      radioButton30.Checked = true;
      radioButton30.Location = new System.Drawing.Point(9, 13);
      radioButton30.Name = IH.A(76369);
      radioButton30.Size = new System.Drawing.Size(76, 17);
      radioButton30.TabIndex = 0;
      radioButton30.TabStop = true;
      radioButton30.Text = IH.A(27140);
      toolTip.SetToolTip(radioButton30, IH.A(76406));
      radioButton30.UseVisualStyleBackColor = true;
      progressBar1.Location = new System.Drawing.Point(104, 178);
      progressBar1.Name = IH.A(76467);
      progressBar1.Size = new System.Drawing.Size(100, 23);
      progressBar1.TabIndex = 7;
      progressBar1.Visible = false;
      groupBox20.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      groupBox20.Controls.Add(checkBox27);
      groupBox20.Controls.Add(checkBox4);
      groupBox20.Controls.Add(radioButton5);
      groupBox20.Controls.Add(radioButton4);
      groupBox20.Controls.Add(label40);
      groupBox20.Controls.Add(textBox2);
      groupBox20.Controls.Add(checkBox3);
      groupBox20.Controls.Add(checkBox2);
      groupBox20.Controls.Add(checkBox1);
      groupBox20.Location = new System.Drawing.Point(177, 279);
      groupBox20.Name = IH.A(76500);
      groupBox20.Size = new System.Drawing.Size(210, 110);
      groupBox20.TabIndex = 16;
      groupBox20.TabStop = false;
      groupBox20.Text = IH.A(10258);
      checkBox27.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      checkBox27.AutoSize = true;
      checkBox27.Enabled = false;
      checkBox27.Location = new System.Drawing.Point(95, 21);
      checkBox27.Name = IH.A(76519);
      checkBox27.Size = new System.Drawing.Size(107, 17);
      checkBox27.TabIndex = 8;
      checkBox27.Text = IH.A(76554);
      toolTip.SetToolTip(checkBox27, IH.A(76585));
      checkBox27.UseVisualStyleBackColor = true;
      checkBox27.Click += new System.EventHandler(OH);
      label40.AutoSize = true;
      label40.Enabled = false;
      label40.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label40.Location = new System.Drawing.Point(152, 65);
      label40.Name = IH.A(76845);
      label40.Size = new System.Drawing.Size(39, 13);
      label40.TabIndex = 6;
      label40.Text = IH.A(14184);
      label41.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      label41.AutoSize = true;
      label41.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label41.Location = new System.Drawing.Point(12, 270);
      label41.Name = IH.A(76860);
      label41.Size = new System.Drawing.Size(147, 13);
      label41.TabIndex = 12;
      label41.Text = IH.A(76875);
      treeView2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      treeView2.ContextMenuStrip = contextMenu6;
      treeView2.Location = new System.Drawing.Point(10, 133);
      treeView2.Name = IH.A(76938);
      treeView2.Size = new System.Drawing.Size(377, 93);
      treeView2.TabIndex = 6;
      toolTip.SetToolTip(treeView2, IH.A(76977));
      treeView2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(B);
      treeView2.DoubleClick += new System.EventHandler(OnKE);
      treeView2.KeyDown += new System.Windows.Forms.KeyEventHandler(I);
      contextMenu6.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItem63,
            toolStripMenuItem64,
            toolStripSeparator22,
            toolStripMenuItem65,
            toolStripMenuItem66,
            toolStripMenuItem67,
            toolStripSeparator23,
            toolStripMenuItem68});
      contextMenu6.Name = IH.A(77159);
      contextMenu6.Size = new System.Drawing.Size(264, 148);
      contextMenu6.Opening += new System.ComponentModel.CancelEventHandler(G);
      toolStripMenuItem63.Name = IH.A(77194);
      toolStripMenuItem63.Size = new System.Drawing.Size(263, 22);
      toolStripMenuItem63.Text = IH.A(72029);
      toolStripMenuItem63.Click += new System.EventHandler(NE);
      toolStripMenuItem64.Name = IH.A(77257);
      toolStripMenuItem64.Size = new System.Drawing.Size(263, 22);
      toolStripMenuItem64.Text = IH.A(72131);
      toolStripMenuItem64.Click += new System.EventHandler(OE);
      toolStripSeparator22.Name = IH.A(77322);
      toolStripSeparator22.Size = new System.Drawing.Size(260, 6);
      toolStripMenuItem65.Name = IH.A(77355);
      toolStripMenuItem65.Size = new System.Drawing.Size(263, 22);
      toolStripMenuItem65.Text = IH.A(77442);
      toolStripMenuItem65.Click += new System.EventHandler(DG);
      toolStripMenuItem66.Name = IH.A(77521);
      toolStripMenuItem66.Size = new System.Drawing.Size(263, 22);
      toolStripMenuItem66.Text = IH.A(77580);
      toolStripMenuItem66.Click += new System.EventHandler(EG);
      toolStripMenuItem67.Name = IH.A(77611);
      toolStripMenuItem67.Size = new System.Drawing.Size(263, 22);
      toolStripMenuItem67.Text = IH.A(77674);
      toolStripMenuItem67.Click += new System.EventHandler(FG);
      toolStripSeparator23.Name = IH.A(77709);
      toolStripSeparator23.Size = new System.Drawing.Size(260, 6);
      toolStripMenuItem68.Name = IH.A(77746);
      toolStripMenuItem68.Size = new System.Drawing.Size(263, 22);
      toolStripMenuItem68.Text = IH.A(77821);
      toolStripMenuItem68.Click += new System.EventHandler(GG);
      label42.AutoSize = true;
      label42.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label42.Location = new System.Drawing.Point(10, 16);
      label42.Name = IH.A(77888);
      label42.Size = new System.Drawing.Size(181, 13);
      label42.TabIndex = 0;
      label42.Text = IH.A(77903);
      groupBox21.Controls.Add(radioButton3);
      groupBox21.Controls.Add(radioButton2);
      groupBox21.Controls.Add(radioButton1);
      groupBox21.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      groupBox21.Location = new System.Drawing.Point(8, 15);
      groupBox21.Name = IH.A(77980);
      groupBox21.Size = new System.Drawing.Size(292, 36);
      groupBox21.TabIndex = 0;
      groupBox21.TabStop = false;
      groupBox21.Text = IH.A(78001);
      treeView3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      treeView3.ContextMenuStrip = contextMenu7;
      treeView3.Font = new System.Drawing.Font(IH.A(66562), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      treeView3.HideSelection = false;
      treeView3.Location = new System.Drawing.Point(8, 57);
      treeView3.Name = IH.A(78072);
      treeView3.Size = new System.Drawing.Size(317, 349);
      treeView3.TabIndex = 1;
      treeView3.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(C);
      treeView3.MouseUp += new System.Windows.Forms.MouseEventHandler(C);
      contextMenu7.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItem69,
            toolStripSeparator24,
            toolStripMenuItem70,
            toolStripSeparator25,
            toolStripMenuItem71,
            toolStripMenuItem72,
            toolStripSeparator26,
            toolStripMenuItem73,
            toolStripMenuItem74});
      contextMenu7.Name = IH.A(78097);
      contextMenu7.Size = new System.Drawing.Size(275, 154);
      contextMenu7.Opening += new System.ComponentModel.CancelEventHandler(F);
      toolStripMenuItem69.Name = IH.A(78132);
      toolStripMenuItem69.Size = new System.Drawing.Size(274, 22);
      toolStripMenuItem69.Text = IH.A(78235);
      toolStripSeparator24.Name = IH.A(78322);
      toolStripSeparator24.Size = new System.Drawing.Size(271, 6);
      toolStripMenuItem70.Name = IH.A(78361);
      toolStripMenuItem70.Size = new System.Drawing.Size(274, 22);
      toolStripMenuItem70.Text = IH.A(78424);
      toolStripMenuItem70.Click += new System.EventHandler(CopyNodeNameMenuItem_Click);
      toolStripSeparator25.Name = IH.A(78457);
      toolStripSeparator25.Size = new System.Drawing.Size(271, 6);
      toolStripMenuItem71.Name = IH.A(78496);
      toolStripMenuItem71.Size = new System.Drawing.Size(274, 22);
      toolStripMenuItem71.Text = IH.A(72029);
      toolStripMenuItem71.Click += new System.EventHandler(PE);
      toolStripMenuItem72.Name = IH.A(78561);
      toolStripMenuItem72.Size = new System.Drawing.Size(274, 22);
      toolStripMenuItem72.Text = IH.A(72131);
      toolStripMenuItem72.Click += new System.EventHandler(QE);
      toolStripSeparator26.Name = IH.A(78628);
      toolStripSeparator26.Size = new System.Drawing.Size(271, 6);
      toolStripMenuItem73.Name = IH.A(78667);
      toolStripMenuItem73.Size = new System.Drawing.Size(274, 22);
      toolStripMenuItem73.Text = IH.A(78778);
      toolStripMenuItem73.Click += new System.EventHandler(OF);
      toolStripMenuItem74.Name = IH.A(78823);
      toolStripMenuItem74.Size = new System.Drawing.Size(274, 22);
      toolStripMenuItem74.Text = IH.A(78950);
      toolStripMenuItem74.Click += new System.EventHandler(EditNodeMenuItem_Click);
      tabPage6.Controls.Add(groupBox22);
      tabPage6.Location = new System.Drawing.Point(4, 22);
      tabPage6.Name = IH.A(23436);
      tabPage6.Padding = new System.Windows.Forms.Padding(3);
      tabPage6.Size = new System.Drawing.Size(761, 445);
      tabPage6.TabIndex = 7;
      tabPage6.Text = IH.A(47458);
      tabPage6.UseVisualStyleBackColor = true;
      tabPage6.Enter += new System.EventHandler(WH);
      groupBox22.Controls.Add(label43);
      groupBox22.Controls.Add(button51);
      groupBox22.Controls.Add(linkLabel2);
      groupBox22.Controls.Add(checkBox28);
      groupBox22.Controls.Add(label44);
      groupBox22.Controls.Add(button52);
      groupBox22.Controls.Add(button53);
      groupBox22.Controls.Add(comboBox10);
      groupBox22.Controls.Add(groupBox23);
      groupBox22.Controls.Add(checkBox29);
      groupBox22.Controls.Add(label47);
      groupBox22.Controls.Add(listBox7);
      groupBox22.Controls.Add(radioButton31);
      groupBox22.Controls.Add(radioButton32);
      groupBox22.Controls.Add(button54);
      groupBox22.Controls.Add(label48);
      groupBox22.Controls.Add(label49);
      groupBox22.Controls.Add(label50);
      groupBox22.Controls.Add(button55);
      groupBox22.Controls.Add(label51);
      groupBox22.Controls.Add(label52);
      groupBox22.Controls.Add(label53);
      groupBox22.Controls.Add(trackBar1);
      groupBox22.Controls.Add(trackBar2);
      groupBox22.Controls.Add(trackBar3);
      groupBox22.Location = new System.Drawing.Point(7, 10);
      groupBox22.Name = IH.A(79027);
      groupBox22.Size = new System.Drawing.Size(426, 395);
      groupBox22.TabIndex = 0;
      groupBox22.TabStop = false;
      groupBox22.Text = IH.A(79046);
      label43.Location = new System.Drawing.Point(261, 374);
      label43.Name = IH.A(79111);
      label43.Size = new System.Drawing.Size(151, 15);
      label43.TabIndex = 48;
      label43.Text = IH.A(79148);
      label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      button51.Location = new System.Drawing.Point(123, 333);
      button51.Name = IH.A(79183);
      button51.Size = new System.Drawing.Size(112, 26);
      button51.TabIndex = 47;
      button51.Text = IH.A(54134);
      toolTip.SetToolTip(button51, IH.A(79222));
      button51.UseVisualStyleBackColor = true;
      button51.Click += new System.EventHandler(LI);
      linkLabel2.AutoSize = true;
      linkLabel2.Font = new System.Drawing.Font(IH.A(79289), 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      linkLabel2.Location = new System.Drawing.Point(13, 371);
      linkLabel2.Name = IH.A(79314);
      linkLabel2.Size = new System.Drawing.Size(193, 18);
      linkLabel2.TabIndex = 46;
      linkLabel2.TabStop = true;
      linkLabel2.Text = IH.A(79335);
      linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(C);
      checkBox28.AutoSize = true;
      checkBox28.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      checkBox28.Location = new System.Drawing.Point(178, 69);
      checkBox28.Name = IH.A(79394);
      checkBox28.Size = new System.Drawing.Size(145, 17);
      checkBox28.TabIndex = 44;
      checkBox28.Text = IH.A(79443);
      toolTip.SetToolTip(checkBox28, resources.GetString(IH.A(79494)));
      checkBox28.UseVisualStyleBackColor = true;
      label44.AutoSize = true;
      label44.Location = new System.Drawing.Point(178, 20);
      label44.Name = IH.A(79559);
      label44.Size = new System.Drawing.Size(137, 13);
      label44.TabIndex = 43;
      label44.Text = IH.A(79574);
      button52.Image = (System.Drawing.Image)(resources.GetObject(IH.A(79631)));
      button52.Location = new System.Drawing.Point(386, 39);
      button52.Name = IH.A(79676);
      button52.Size = new System.Drawing.Size(25, 24);
      button52.TabIndex = 42;
      toolTip.SetToolTip(button52, IH.A(79709));
      button52.UseVisualStyleBackColor = true;
      button52.Click += new System.EventHandler(BI);
      button53.Image = (System.Drawing.Image)(resources.GetObject(IH.A(79772)));
      button53.Location = new System.Drawing.Point(358, 39);
      button53.Name = IH.A(79813);
      button53.Size = new System.Drawing.Size(25, 24);
      button53.TabIndex = 41;
      toolTip.SetToolTip(button53, IH.A(79842));
      button53.UseVisualStyleBackColor = true;
      button53.Click += new System.EventHandler(AI);
      comboBox10.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
      comboBox10.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      comboBox10.FormattingEnabled = true;
      comboBox10.Location = new System.Drawing.Point(178, 39);
      comboBox10.MaxDropDownItems = 16;
      comboBox10.MaxLength = 32;
      comboBox10.Name = IH.A(79909);
      comboBox10.Size = new System.Drawing.Size(173, 21);
      comboBox10.TabIndex = 40;
      toolTip.SetToolTip(comboBox10, IH.A(79956));
      comboBox10.SelectedValueChanged += new System.EventHandler(ZH);
      groupBox23.Controls.Add(textBox16);
      groupBox23.Controls.Add(label45);
      groupBox23.Controls.Add(label46);
      groupBox23.Controls.Add(textBox17);
      groupBox23.Location = new System.Drawing.Point(195, 94);
      groupBox23.Name = IH.A(80134);
      groupBox23.Size = new System.Drawing.Size(216, 74);
      groupBox23.TabIndex = 39;
      groupBox23.TabStop = false;
      groupBox23.Text = IH.A(80169);
      textBox16.Location = new System.Drawing.Point(108, 44);
      textBox16.Name = IH.A(80200);
      textBox16.Size = new System.Drawing.Size(100, 21);
      textBox16.TabIndex = 23;
      toolTip.SetToolTip(textBox16, IH.A(80219));
      textBox16.KeyDown += new System.Windows.Forms.KeyEventHandler(P);
      label45.AutoSize = true;
      label45.Location = new System.Drawing.Point(7, 19);
      label45.Name = IH.A(80421);
      label45.Size = new System.Drawing.Size(98, 13);
      label45.TabIndex = 19;
      label45.Text = IH.A(80446);
      label46.AutoSize = true;
      label46.Location = new System.Drawing.Point(13, 47);
      label46.Name = IH.A(80485);
      label46.Size = new System.Drawing.Size(92, 13);
      label46.TabIndex = 22;
      label46.Text = IH.A(80506);
      textBox17.Location = new System.Drawing.Point(108, 17);
      textBox17.Name = IH.A(80541);
      textBox17.Size = new System.Drawing.Size(100, 21);
      textBox17.TabIndex = 20;
      toolTip.SetToolTip(textBox17, IH.A(80580));
      textBox17.KeyDown += new System.Windows.Forms.KeyEventHandler(P);
      checkBox29.AutoSize = true;
      checkBox29.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      checkBox29.Location = new System.Drawing.Point(11, 102);
      checkBox29.Name = IH.A(80788);
      checkBox29.Size = new System.Drawing.Size(123, 17);
      checkBox29.TabIndex = 38;
      checkBox29.Text = IH.A(44408);
      toolTip.SetToolTip(checkBox29, IH.A(80843));
      checkBox29.UseVisualStyleBackColor = true;
      label47.AutoSize = true;
      label47.Font = new System.Drawing.Font(IH.A(35767), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label47.Location = new System.Drawing.Point(9, 17);
      label47.Name = IH.A(81215);
      label47.Size = new System.Drawing.Size(59, 15);
      label47.TabIndex = 36;
      label47.Text = IH.A(58347);
      listBox7.FormattingEnabled = true;
      listBox7.Location = new System.Drawing.Point(10, 35);
      listBox7.Name = IH.A(81230);
      listBox7.Size = new System.Drawing.Size(153, 43);
      listBox7.TabIndex = 37;
      toolTip.SetToolTip(listBox7, IH.A(81277));
      listBox7.MouseClick += new System.Windows.Forms.MouseEventHandler(L);
      listBox7.SelectedIndexChanged += new System.EventHandler(KI);
      radioButton31.AutoSize = true;
      radioButton31.Location = new System.Drawing.Point(22, 148);
      radioButton31.Name = IH.A(81495);
      radioButton31.Size = new System.Drawing.Size(154, 17);
      radioButton31.TabIndex = 21;
      radioButton31.Text = IH.A(81528);
      toolTip.SetToolTip(radioButton31, IH.A(81585));
      radioButton31.UseVisualStyleBackColor = true;
      radioButton31.CheckedChanged += new System.EventHandler(VH);
      radioButton32.AutoSize = true;
      radioButton32.Checked = true;
      radioButton32.Location = new System.Drawing.Point(22, 127);
      radioButton32.Name = IH.A(81743);
      radioButton32.Size = new System.Drawing.Size(109, 17);
      radioButton32.TabIndex = 18;
      radioButton32.TabStop = true;
      radioButton32.Text = IH.A(81768);
      toolTip.SetToolTip(radioButton32, IH.A(81807));
      radioButton32.UseVisualStyleBackColor = true;
      radioButton32.CheckedChanged += new System.EventHandler(VH);
      button54.Location = new System.Drawing.Point(13, 333);
      button54.Name = IH.A(81914);
      button54.Size = new System.Drawing.Size(98, 26);
      button54.TabIndex = 33;
      button54.Text = IH.A(81951);
      toolTip.SetToolTip(button54, IH.A(81984));
      button54.UseVisualStyleBackColor = true;
      button54.Click += new System.EventHandler(YH);
      label48.AutoSize = true;
      label48.Location = new System.Drawing.Point(240, 300);
      label48.Name = IH.A(82101);
      label48.Size = new System.Drawing.Size(29, 13);
      label48.TabIndex = 32;
      label48.Text = IH.A(82140);
      label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      label49.AutoSize = true;
      label49.Location = new System.Drawing.Point(240, 250);
      label49.Name = IH.A(82149);
      label49.Size = new System.Drawing.Size(13, 13);
      label49.TabIndex = 29;
      label49.Text = IH.A(16016);
      label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      label50.AutoSize = true;
      label50.Location = new System.Drawing.Point(240, 202);
      label50.Name = IH.A(82186);
      label50.Size = new System.Drawing.Size(13, 13);
      label50.TabIndex = 26;
      label50.Text = IH.A(16016);
      label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      button55.Location = new System.Drawing.Point(277, 333);
      button55.Name = IH.A(82221);
      button55.Size = new System.Drawing.Size(133, 32);
      button55.TabIndex = 34;
      button55.Text = IH.A(82254);
      toolTip.SetToolTip(button55, IH.A(82295));
      button55.UseVisualStyleBackColor = true;
      button55.Click += new System.EventHandler(XH);
      label51.AutoSize = true;
      label51.Font = new System.Drawing.Font(IH.A(66562), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label51.Location = new System.Drawing.Point(6, 286);
      label51.Name = IH.A(82501);
      label51.Size = new System.Drawing.Size(94, 16);
      label51.TabIndex = 30;
      label51.Text = IH.A(82512);
      toolTip.SetToolTip(label51, resources.GetString(IH.A(82537)));
      label52.AutoSize = true;
      label52.Font = new System.Drawing.Font(IH.A(66562), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label52.Location = new System.Drawing.Point(19, 235);
      label52.Name = IH.A(82564);
      label52.Size = new System.Drawing.Size(78, 16);
      label52.TabIndex = 27;
      label52.Text = IH.A(82575);
      toolTip.SetToolTip(label52, resources.GetString(IH.A(82598)));
      label53.AutoSize = true;
      label53.Font = new System.Drawing.Font(IH.A(66562), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label53.Location = new System.Drawing.Point(29, 186);
      label53.Name = IH.A(82625);
      label53.Size = new System.Drawing.Size(70, 16);
      label53.TabIndex = 24;
      label53.Text = IH.A(82636);
      toolTip.SetToolTip(label53, resources.GetString(IH.A(82655)));
      trackBar1.BackColor = System.Drawing.SystemColors.ButtonFace;
      trackBar1.Location = new System.Drawing.Point(107, 276);
      trackBar1.Maximum = 200;
      trackBar1.Minimum = 1;
      trackBar1.Name = IH.A(82682);
      trackBar1.Size = new System.Drawing.Size(306, 45);
      trackBar1.TabIndex = 31;
      trackBar1.TickFrequency = 10;
      trackBar1.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
      trackBar1.Value = 1;
      trackBar1.ValueChanged += new System.EventHandler(EI);
      trackBar2.BackColor = System.Drawing.SystemColors.ButtonFace;
      trackBar2.LargeChange = 50;
      trackBar2.Location = new System.Drawing.Point(107, 225);
      trackBar2.Maximum = 1000;
      trackBar2.Minimum = 10;
      trackBar2.Name = IH.A(82713);
      trackBar2.Size = new System.Drawing.Size(306, 45);
      trackBar2.TabIndex = 28;
      trackBar2.TickFrequency = 40;
      trackBar2.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
      trackBar2.Value = 10;
      trackBar2.ValueChanged += new System.EventHandler(DI);
      trackBar3.BackColor = System.Drawing.SystemColors.ButtonFace;
      trackBar3.LargeChange = 10;
      trackBar3.Location = new System.Drawing.Point(107, 176);
      trackBar3.Maximum = 500;
      trackBar3.Minimum = 5;
      trackBar3.Name = IH.A(82742);
      trackBar3.Size = new System.Drawing.Size(306, 45);
      trackBar3.TabIndex = 25;
      trackBar3.TickFrequency = 20;
      trackBar3.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
      trackBar3.Value = 10;
      trackBar3.ValueChanged += new System.EventHandler(CI);
      tabPage7.Controls.Add(richerTextBox1);
      tabPage7.Location = new System.Drawing.Point(4, 22);
      tabPage7.Name = IH.A(19464);
      tabPage7.Padding = new System.Windows.Forms.Padding(3);
      tabPage7.Size = new System.Drawing.Size(761, 445);
      tabPage7.TabIndex = 6;
      tabPage7.Text = IH.A(82769);
      toolTip.SetToolTip(tabPage7, IH.A(56973));
      tabPage7.UseVisualStyleBackColor = true;
      richerTextBox1.AlignCenterVisible = false;
      richerTextBox1.AlignLeftVisible = false;
      richerTextBox1.AlignRightVisible = false;
      richerTextBox1.AllControlsEnabled = false;
      richerTextBox1.BulletsVisible = false;
      richerTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      richerTextBox1.EditorFont = new System.Drawing.Font(IH.A(24), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      richerTextBox1.FindIndex = 0;
      richerTextBox1.FindReplaceToolStripVisible = false;
      richerTextBox1.FindStartLoc = 0;
      richerTextBox1.Font = new System.Drawing.Font(IH.A(410), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      richerTextBox1.FontBoldVisible = false;
      richerTextBox1.FontColorVisible = false;
      richerTextBox1.FontItalicVisible = false;
      richerTextBox1.FontSelectionButton = false;
      richerTextBox1.FontSelectionList = false;
      richerTextBox1.FontSizeList = false;
      richerTextBox1.FontUnderlineVisible = false;
      richerTextBox1.FullFilePath = "";
      richerTextBox1.GroupAlignmentSeparator = false;
      richerTextBox1.GroupBoldUnderlineItalicSeparator = false;
      richerTextBox1.GroupFontColorSeparator = false;
      richerTextBox1.GroupFontNameAndSizeSeparator = false;
      richerTextBox1.GroupIndentationAndBulletsSeparator = false;
      richerTextBox1.GroupInsertImageSeparator = false;
      richerTextBox1.GroupInsertTimeAndCursorSeparator = false;
      richerTextBox1.GroupSaveAndLoadSeparator = false;
      richerTextBox1.GroupWordWrapSeparator = false;
      richerTextBox1.GroupZoomSeparator = false;
      richerTextBox1.INDENT = 10;
      richerTextBox1.IndentVisible = false;
      richerTextBox1.InsertPictureVisible = false;
      richerTextBox1.InsertTimestampVisible = false;
      richerTextBox1.InsertVegasCursorLocation = false;
      richerTextBox1.LoadVisible = false;
      richerTextBox1.Location = new System.Drawing.Point(3, 3);
      richerTextBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      richerTextBox1.Name = IH.A(82796);
      richerTextBox1.Options = System.Windows.Forms.RichTextBoxFinds.None;
      richerTextBox1.OutdentVisible = false;
      richerTextBox1.ReplaceString = "";
      richerTextBox1.Rtf = IH.A(82813);
      richerTextBox1.SaveDocumentOpenInWordpad = false;
      richerTextBox1.SaveVisible = false;
      richerTextBox1.SearchString = "";
      richerTextBox1.Size = new System.Drawing.Size(755, 439);
      richerTextBox1.TabIndex = 0;
      richerTextBox1.ToolStripVisible = false;
      richerTextBox1.WordPadButtonSeparator = false;
      richerTextBox1.WordWrapVisible = false;
      richerTextBox1.ZoomFactorTextVisible = false;
      richerTextBox1.ZoomInVisible = false;
      richerTextBox1.ZoomOutVisible = false;
      richerTextBox1.ReturnTimecodeString += new RicherTextBox.RicherTextBox.GetTimecode(awp);
      richerTextBox1.ValidateTimecodeString += new RicherTextBox.RicherTextBox.ValidateTimecode(awu);
      richerTextBox1.SetCursorLocation += new RicherTextBox.RicherTextBox.SetTimecode(awv);
      tabPage8.BackColor = System.Drawing.Color.Transparent;
      tabPage8.Controls.Add(button56);
      tabPage8.Controls.Add(linkLabel3);
      tabPage8.Controls.Add(button57);
      tabPage8.Controls.Add(button58);
      tabPage8.Controls.Add(button59);
      tabPage8.Controls.Add(button31);
      tabPage8.Controls.Add(button2);
      tabPage8.Controls.Add(button1);
      tabPage8.Controls.Add(linkLabel1);
      tabPage8.Controls.Add(label54);
      tabPage8.Controls.Add(label55);
      tabPage8.Controls.Add(label56);
      tabPage8.Controls.Add(pictureBox1);
      tabPage8.Controls.Add(label57);
      tabPage8.Controls.Add(label58);
      tabPage8.Controls.Add(label59);
      tabPage8.Controls.Add(label60);
      tabPage8.Location = new System.Drawing.Point(4, 22);
      tabPage8.Name = IH.A(23453);
      tabPage8.Size = new System.Drawing.Size(761, 445);
      tabPage8.TabIndex = 2;
      tabPage8.Text = IH.A(83053);
      toolTip.SetToolTip(tabPage8, IH.A(56973));
      button56.Location = new System.Drawing.Point(201, 372);
      button56.Name = IH.A(83064);
      button56.Size = new System.Drawing.Size(115, 25);
      button56.TabIndex = 15;
      button56.Text = IH.A(83095);
      toolTip.SetToolTip(button56, IH.A(83124));
      button56.UseVisualStyleBackColor = true;
      button56.Click += new System.EventHandler(UI);
      linkLabel3.AutoSize = true;
      linkLabel3.Font = new System.Drawing.Font(IH.A(83209), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      linkLabel3.Location = new System.Drawing.Point(232, 332);
      linkLabel3.Name = IH.A(83222);
      linkLabel3.Size = new System.Drawing.Size(168, 16);
      linkLabel3.TabIndex = 14;
      linkLabel3.TabStop = true;
      linkLabel3.Text = IH.A(83243);
      linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(WebsiteLink_LinkClicked);
      button57.Location = new System.Drawing.Point(567, 372);
      button57.Name = IH.A(83296);
      button57.Size = new System.Drawing.Size(54, 25);
      button57.TabIndex = 13;
      button57.Text = IH.A(83333);
      toolTip.SetToolTip(button57, IH.A(83348));
      button57.UseVisualStyleBackColor = true;
      button57.Click += new System.EventHandler(OpenProgramFolder_Click);
      button58.Location = new System.Drawing.Point(508, 372);
      button58.Name = IH.A(83417);
      button58.Size = new System.Drawing.Size(54, 25);
      button58.TabIndex = 12;
      button58.Text = IH.A(83440);
      toolTip.SetToolTip(button58, IH.A(83451));
      button58.UseVisualStyleBackColor = true;
      button58.Click += new System.EventHandler(OpenSettingsFolder_Click);
      button59.Location = new System.Drawing.Point(449, 372);
      button59.Name = IH.A(83526);
      button59.Size = new System.Drawing.Size(54, 25);
      button59.TabIndex = 11;
      button59.Text = IH.A(83541);
      toolTip.SetToolTip(button59, IH.A(83550));
      button59.UseVisualStyleBackColor = true;
      button59.Click += new System.EventHandler(OpenProjectFolder_Click);
      label54.Font = new System.Drawing.Font(IH.A(83209), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label54.Location = new System.Drawing.Point(13, 221);
      label54.Name = IH.A(83619);
      label54.Size = new System.Drawing.Size(646, 180);
      label54.TabIndex = 7;
      label54.Text = resources.GetString(IH.A(83634));
      label55.Font = new System.Drawing.Font(IH.A(410), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label55.Location = new System.Drawing.Point(25, 166);
      label55.Name = IH.A(83659);
      label55.Size = new System.Drawing.Size(225, 23);
      label55.TabIndex = 5;
      label55.Text = IH.A(83674);
      label56.AutoSize = true;
      label56.Font = new System.Drawing.Font(IH.A(410), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label56.Location = new System.Drawing.Point(24, 62);
      label56.Name = IH.A(83715);
      label56.Size = new System.Drawing.Size(269, 23);
      label56.TabIndex = 1;
      label56.Text = IH.A(83728);
      pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      pictureBox1.Image = (System.Drawing.Image)(resources.GetObject(IH.A(83799)));
      pictureBox1.InitialImage = (System.Drawing.Image)(resources.GetObject(IH.A(83834)));
      pictureBox1.Location = new System.Drawing.Point(311, 32);
      pictureBox1.Name = IH.A(83883);
      pictureBox1.Size = new System.Drawing.Size(301, 170);
      pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      pictureBox1.TabIndex = 4;
      pictureBox1.TabStop = false;
      label57.AutoSize = true;
      label57.Font = new System.Drawing.Font(IH.A(410), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label57.Location = new System.Drawing.Point(24, 115);
      label57.Name = IH.A(83906);
      label57.Size = new System.Drawing.Size(98, 23);
      label57.TabIndex = 3;
      label57.Text = IH.A(83919);
      label58.AutoSize = true;
      label58.Font = new System.Drawing.Font(IH.A(410), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label58.Location = new System.Drawing.Point(24, 89);
      label58.Name = IH.A(83940);
      label58.Size = new System.Drawing.Size(112, 23);
      label58.TabIndex = 2;
      label58.Text = IH.A(83965);
      label59.AutoSize = true;
      label59.Font = new System.Drawing.Font(IH.A(410), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label59.Location = new System.Drawing.Point(24, 141);
      label59.Name = IH.A(83992);
      label59.Size = new System.Drawing.Size(269, 23);
      label59.TabIndex = 4;
      label59.Text = IH.A(84005);
      label60.AutoSize = true;
      label60.Font = new System.Drawing.Font(IH.A(79289), 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      label60.Location = new System.Drawing.Point(12, 8);
      label60.Name = IH.A(425);
      label60.Size = new System.Drawing.Size(281, 55);
      label60.TabIndex = 0;
      label60.Text = IH.A(84064);
      statusStrip1.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      statusStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripStatusLabel1,
            toolStripStatusLabel2,
            toolStripStatusLabel3,
            toolStripStatusLabel4,
            toolStripProgressBar1});
      statusStrip1.Location = new System.Drawing.Point(0, 469);
      statusStrip1.Name = IH.A(84093);
      statusStrip1.Size = new System.Drawing.Size(775, 22);
      statusStrip1.TabIndex = 7;
      statusStrip1.Text = IH.A(84116);
      toolStripStatusLabel1.Name = IH.A(84141);
      toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
      toolStripStatusLabel2.Name = IH.A(84184);
      toolStripStatusLabel2.Size = new System.Drawing.Size(13, 17);
      toolStripStatusLabel2.Text = IH.A(84211);
      toolStripStatusLabel3.Name = IH.A(84218);
      toolStripStatusLabel3.Size = new System.Drawing.Size(0, 17);
      toolStripStatusLabel4.Name = IH.A(84261);
      toolStripStatusLabel4.Size = new System.Drawing.Size(15, 17);
      toolStripStatusLabel4.Text = IH.A(84304);
      toolStripProgressBar1.Name = IH.A(84313);
      toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
      toolStripProgressBar1.Visible = false;
      timer1.Interval = 300000;
      timer1.Tick += new System.EventHandler(ZE);
      timer2.Tick += new System.EventHandler(RefreshTimer_Tick);
      errorProvider1.ContainerControl = this;
      balloonToolTip.IsBalloon = true;
      balloonToolTip.Popup += new System.Windows.Forms.PopupEventHandler(A);
      openFileDialog1.FileName = IH.A(84336);
      contextMenu8.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItem75,
            toolStripMenuItem76,
            toolStripSeparator27,
            toolStripMenuItem77,
            toolStripMenuItem78});
      contextMenu8.Name = IH.A(69740);
      contextMenu8.Size = new System.Drawing.Size(348, 98);
      toolStripMenuItem75.Name = IH.A(84367);
      toolStripMenuItem75.Size = new System.Drawing.Size(347, 22);
      toolStripMenuItem75.Text = IH.A(84430);
      toolStripMenuItem75.Click += new System.EventHandler(TF);
      toolStripMenuItem76.Name = IH.A(84497);
      toolStripMenuItem76.Size = new System.Drawing.Size(347, 22);
      toolStripMenuItem76.Text = IH.A(84556);
      toolStripMenuItem76.Click += new System.EventHandler(UF);
      toolStripSeparator27.Name = IH.A(84607);
      toolStripSeparator27.Size = new System.Drawing.Size(344, 6);
      toolStripMenuItem77.Name = IH.A(84646);
      toolStripMenuItem77.Size = new System.Drawing.Size(347, 22);
      toolStripMenuItem77.Text = IH.A(84743);
      toolStripMenuItem77.Click += new System.EventHandler(OnWB);
      toolStripMenuItem78.Name = IH.A(84854);
      toolStripMenuItem78.Size = new System.Drawing.Size(347, 22);
      toolStripMenuItem78.Text = IH.A(84953);
      toolStripMenuItem78.Click += new System.EventHandler(OB);
      AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(statusStrip1);
      Controls.Add(tabControl);
      Name = IH.A(85062);
      Size = new System.Drawing.Size(775, 491);
      KeyDown += new System.Windows.Forms.KeyEventHandler(M);
      groupBox1.ResumeLayout(false);
      groupBox1.PerformLayout();
      contextMenu1.ResumeLayout(false);
      tabControl.ResumeLayout(false);
      tabPage1.ResumeLayout(false);
      tabPage1.PerformLayout();
      groupBox2.ResumeLayout(false);
      groupBox2.PerformLayout();
      groupBox3.ResumeLayout(false);
      groupBox4.ResumeLayout(false);
      groupBox4.PerformLayout();
      ((ISupportInitialize)(dataGridView1)).EndInit();
      contextMenu2.ResumeLayout(false);
      tabPage2.ResumeLayout(false);
      groupBox5.ResumeLayout(false);
      groupBox5.PerformLayout();
      groupBox6.ResumeLayout(false);
      groupBox7.ResumeLayout(false);
      groupBox7.PerformLayout();
      groupBox8.ResumeLayout(false);
      groupBox8.PerformLayout();
      groupBox9.ResumeLayout(false);
      groupBox9.PerformLayout();
      tabPage3.ResumeLayout(false);
      tabPage3.PerformLayout();
      groupBox10.ResumeLayout(false);
      groupBox10.PerformLayout();
      groupBox11.ResumeLayout(false);
      groupBox11.PerformLayout();
      contextMenu3.ResumeLayout(false);
      groupBox12.ResumeLayout(false);
      groupBox12.PerformLayout();
      tabPage4.ResumeLayout(false);
      groupBox13.ResumeLayout(false);
      groupBox13.PerformLayout();
      groupBox14.ResumeLayout(false);
      contextMenu4.ResumeLayout(false);
      groupBox15.ResumeLayout(false);
      groupBox15.PerformLayout();
      contextMenu5.ResumeLayout(false);
      tabPage5.ResumeLayout(false);
      groupBox16.ResumeLayout(false);
      groupBox17.ResumeLayout(false);
      groupBox17.PerformLayout();
      groupBox18.ResumeLayout(false);
      groupBox18.PerformLayout();
      groupBox19.ResumeLayout(false);
      groupBox19.PerformLayout();
      groupBox20.ResumeLayout(false);
      groupBox20.PerformLayout();
      contextMenu6.ResumeLayout(false);
      groupBox21.ResumeLayout(false);
      groupBox21.PerformLayout();
      contextMenu7.ResumeLayout(false);
      tabPage6.ResumeLayout(false);
      groupBox22.ResumeLayout(false);
      groupBox22.PerformLayout();
      groupBox23.ResumeLayout(false);
      groupBox23.PerformLayout();
      ((ISupportInitialize)(trackBar1)).EndInit();
      ((ISupportInitialize)(trackBar2)).EndInit();
      ((ISupportInitialize)(trackBar3)).EndInit();
      tabPage7.ResumeLayout(false);
      tabPage8.ResumeLayout(false);
      tabPage8.PerformLayout();
      ((ISupportInitialize)(pictureBox1)).EndInit();
      statusStrip1.ResumeLayout(false);
      statusStrip1.PerformLayout();
      ((ISupportInitialize)(errorProvider1)).EndInit();
      contextMenu8.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

  }
}
