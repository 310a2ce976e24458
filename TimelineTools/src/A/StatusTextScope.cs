using System;
using System.Windows.Forms;

namespace A
{
    //using(new StatusTextScope(control,"some text here")){blocking code here}

    public sealed class StatusTextScope : IDisposable
    {
        private string sessionText="";
        private ToolStripStatusLabel lbl;
        private PanelEventHub C;
        /// <summary>
        /// Shows txt through the PanelEventHub. The previous text comes back by ref into sessionText
        /// and is put back on Dispose.
        /// </summary>
        public StatusTextScope (PanelEventHub ct,string txt)
        {
            C=ct;
            C.MxWSTS(txt,ref sessionText);
        }
        /// <summary>
        /// sessionText stays empty, so Dispose leaves the label blank.
        /// </summary>
        public StatusTextScope (ToolStripStatusLabel l)
        {
            lbl=l;
            lbl.Text="";
        }
        /// <summary>
        /// Keeps the label's current text so Dispose can put it back.
        /// </summary>
        public StatusTextScope (ToolStripStatusLabel l,string wait_txt)
        {
            lbl=l;
            sessionText = l.Text;
            lbl.Text=wait_txt;
        }

        public string Text{get{return lbl.Text;} set{lbl.Text=value;}}

        public void Dispose()
        {
            if(C!=null)
            {
				string ddd = "";
				C.MxWSTS(sessionText,ref ddd);
            }
            else
            {
                lbl.Text=sessionText;
            }
        }
    }
}
