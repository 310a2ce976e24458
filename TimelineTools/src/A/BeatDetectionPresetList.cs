/*
 * Keeps presets in a list whose Add and Remove match names ignoring case under the current
 * culture, and ask the user through a message box before replacing or deleting unless told not to.
 * Once the user agrees to replace, Add calls Remove with the prompt switched off. LoadMementos
 * builds a preset from each child of the Memento node and adds it without prompting. SaveMementos
 * writes the presets back under the same keys. Both return false if any single value failed, yet
 * carry on with the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Sony.Vegas;
using System.Windows.Forms;

namespace A
{
    public sealed class BeatDetectionPresetList : List<BeatDetectionPreset>
    {
        #region Fields (1) 

        private bool _Declined = false;

        #endregion Fields 


        #region Constructors (1) 

        public BeatDetectionPresetList() { }

        #endregion Constructors 


        /// <summary>
        /// Returns the first preset whose name matches, ignoring case, and its position in R; with
        /// no match it returns null and R is -1. With presets "Slow" and "Fast", GetItem("FAST",
        /// out r) returns the second and sets r to 1.
        /// </summary>
        public BeatDetectionPreset GetItem(string name, out int R)
        {
            BeatDetectionPreset f = null;

            int i = 0;

            foreach (BeatDetectionPreset w in this)
            {
                if (w._Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                {
                    R = i; return w;
                }
                i++;
            }
            R = -1;
            return f;
        }

        /// <summary>
        /// Deletes only the first matching preset. Unless overridePromt is set, the user is asked
        /// first, with No as the default button; answering No returns false and leaves the list as
        /// it was. It also returns true when no name matched, so true does not prove a removal.
        /// </summary>
        public bool Remove(string name, bool overridePromt = false)
        {
            int i = 0;
            while (i < this.Count)
            {
                if (name.Equals(this[i]._Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (!overridePromt)
                    {
                        DialogResult q = MessageBox.Show("A memento was found with the name '" + name,
                       "Found Memento", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (q == DialogResult.No)
                            return _Declined;
                    }
                    base.RemoveAt(i);
                    break;
                }
                i++;
            }

            return true;
        }
       
        /// <summary>
        /// When a preset with the same name exists and overridePrompt is set, nothing is added and
        /// false is returned, so LoadMementos keeps the first of two equal names. Otherwise the
        /// user is asked: No returns false, while Yes removes the old preset without a second
        /// prompt. Because z is appended, a replacement moves to the end of the list.
        /// </summary>
        public bool Add(BeatDetectionPreset z, bool overridePrompt = false)
        {
            bool yd = false;
            int i = 0;
            while (i < this.Count)
            {
                if (z._Name.Equals(this[i]._Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (overridePrompt) return false;
                    string a = "A memento named '" + z._Name + "' already exists. Continue saving?";
                    DialogResult ans = MessageBox.Show(a,
                    "Duplicate Found", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (DialogResult.No == ans)
                        return yd;
                    bool d = this.Remove(z._Name, true);
                }
                i++;
            }
            base.Add(z);

            return true;
        }

        /// <summary>
        /// Each value is read in its own try, so an unreadable value falls back to its default
        /// (name "Memento", Gamma 10, X_Gain 90, Y_Gain 20, both flags true, frames 0), sets the
        /// result to false and still lets the preset load. A missing Memento node, or h.A()
        /// throwing or giving null, loads nothing and returns true.
        /// </summary>
        public static bool LoadMementos(IXmlItem r, BeatDetectionPresetList t)
        {
            bool R = true;
            BeatDetectionPreset f = null;
            IXmlItem h = r.FindChild("Memento");
            if (h != null)
            {
                IXmlItemList ls = null;
                try { ls = h.A(); }
                catch { }

                if (ls != null)
                {
                    foreach (IXmlItem g in ls)
                    {
                        string a = "";
                        float x = 0;
                        float y = 0;
                        float z = 0;
                        bool C = true;
                        bool OE = true;
                        double F = 0;
                        double E = 0;


                        try
                        {
                            a = g.GetValue<string>("Name", "Memento");
                        }
                        catch { R = false; }
                        try
                        {
                            x = g.GetValue<float>("Gamma", 10F);
                        }
                        catch { R = false; }
                        try
                        {
                            y = g.GetValue<float>("X_Gain", 90F);
                        }
                        catch { R = false; }
                        try
                        {
                            z = g.GetValue<float>("Y_Gain", 20F);
                        }
                        catch { R = false; }
                        try
                        {
                            C = g.GetValue<bool>("Optimise", true);
                        }
                        catch { R = false; }
                        try
                        {
                            OE = g.GetValue<bool>("Slope", true);
                        }
                        catch { R = false; }
                        try
                        {
                            F = g.GetValue<double>("GammaF_InFrame", 0);
                        }
                        catch { R = false; }
                        try
                        {
                            E = g.GetValue<double>("GammaF_OutFrame", 0);
                        }
                        catch { R = false; }

                        // C holds "Optimise" and OE holds "Slope"; the constructor takes optimise
                        // fifth and slope last, so OE is passed last to reach _UseSlope.
                        f = new BeatDetectionPreset(a, x, y, z, C, F, E, OE);

                        bool rq = t.Add(f, true);

                    }
                }
            }
            return R;
        }
        /// <summary>
        /// After h.U() on the Memento node, each preset gets one Memento_Item with the keys
        /// LoadMementos reads, so a saved list loads back field for field. A failed attribute sets
        /// the result to false, and the remaining attributes are still written.
        /// </summary>
        public static bool SaveMementos(IXmlItem r, BeatDetectionPresetList t)
        {
            bool R = true;

            IXmlItem h = r.FindChild("Memento", true);
            if (h != null)
            {

                h.U();

                IXmlItem g = null;
                foreach (BeatDetectionPreset f in t)
                {
                    g = h.QB("Memento_Item");
                    if (g != null)
                    {
                        // The frame names hold no '<' or '>', which an XML name may not contain.
                        try { g.SetAttributeValue("Name", f._Name); } catch { R = false; } try { g.SetAttributeValue("Gamma", f.X); }
                        catch { R = false; } try { g.SetAttributeValue("X_Gain", f.Y); }
                        catch { R = false; } try { g.SetAttributeValue("Y_Gain", f.Z); }
                        catch { R = false; } try { g.SetAttributeValue("Optimise", f._Optimise); }
                        catch { R = false; } try { g.SetAttributeValue("Slope", f._UseSlope); }
                        catch { R = false; } try { g.SetAttributeValue("GammaF_InFrame", f._InFrame); }
                        catch { R = false; } try { g.SetAttributeValue("GammaF_OutFrame", f._OutFrame); }
                        catch { R = false; }
                    }
                }
            }
            return R;
        }
    }
}
