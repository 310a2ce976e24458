/*
 * Wraps an XmlDocument with a movable cursor node so callers can build, load, query and save XML
 * without handling nodes directly. The named constructor, SelectNode and the Node setter move the
 * cursor. The comment, text, attribute and AddChild methods all act on whatever node the cursor
 * holds. Element-creating methods return XmlItem wrappers that carry the new node and the current
 * FilePath. InputDialog is a small fixed-size form with a prompt, a text box and OK/Cancel buttons
 * whose Message property holds the answer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TimelineTools;

namespace A
{
    public sealed class XmlStore
    {
        /// <summary>
        /// The cursor starts null with the default constructor, so after Load a caller must use
        /// SelectNode or set Node before any cursor method.
        /// </summary>
        private XmlNode currentNode = null;
        private XmlDocument document = null;
        private string rootName = "";
        private string childName = "";
        private string filePath = "";
        public XmlStore()
        {
            document = new XmlDocument();
        }
        /// <summary>
        /// Creates a document whose root element is name and points the cursor at it. A name
        /// containing a space shows a message box and then throws InvalidXmlNameException; the
        /// other name-taking methods use the same check. Other invalid names are rejected by
        /// XmlDocument itself.
        /// </summary>
        public XmlStore(string name) {
            if(-1 != name.IndexOf(' '))
            {
                Exception error = new InvalidXmlNameException();
                MessageBox.Show(error.Message,IH.A(145376));
                throw error;
            }
            document = new XmlDocument();
            rootName = name;
            currentNode = document.CreateNode(XmlNodeType.Element,name,"");
            document.AppendChild(currentNode);
        }
        /// <summary>
        /// After this, every member that touches the document or cursor throws
        /// NullReferenceException.
        /// </summary>
        public void Release()
        {
            currentNode = null;
            document = null;
        }
        public XmlNode Node
        {
            get{return currentNode;}
            set{currentNode=value;}
        }
        public string RootName
        {
            get{return rootName;}
        }
        public string ChildName
        {
            get{return childName;}
        }
        public string FilePath
        {
            get{return filePath;}
            set{
                filePath = value;
            }
        }
        /// <summary>
        /// The path is recorded before loading, so a later Save() targets it even when loading
        /// fails; load errors are caught and not reported.
        /// </summary>
        public void Load(string path) {
            filePath = path;
            try {
                document.Load(path);
            }
            catch {
            }
        }
        /// <summary>
        /// FilePath becomes stream.ToString(), which is the type name unless the stream overrides
        /// ToString, so set FilePath before calling Save().
        /// </summary>
        public void Load(Stream stream) {
            filePath = stream.ToString();
            try {
                document.Load(stream);
            }
            catch {
            }
        }
        public bool IsEmpty
        {
            // True only when the document holds no markup at all, as right after the default
            // constructor.
            get{return (document.InnerXml.Length == 0)?true:false;}
        }
        public void Save(string path) {
            filePath = path;
            Save();
        }
        public void Save() {
            // FilePath starts as an empty string, so this fails unless a path was given by Load,
            // Save(path) or the setter.
            document.Save(filePath);
        }
        /// <summary>
        /// Appends under the document element whatever the cursor is, and records name in
        /// ChildName. It fails when the document has no root, as with the default constructor
        /// before Load.
        /// </summary>
        public IXmlItem AddRootChild(string name)
        {
            if(-1 != name.IndexOf(' '))
            {
                Exception error = new InvalidXmlNameException();
                MessageBox.Show(error.Message,IH.A(145376));
                throw error;
            }
            XmlItem wrapper=new XmlItem(document);
            // The root is the document element. The cursor is not moved
            // to the new child; use the returned wrapper or SelectNode to work inside it.
            XmlNode root = document.DocumentElement;
            XmlNode child = document.CreateNode(XmlNodeType.Element,name,"");
            childName = name;
            root.AppendChild(child);
            wrapper.R = child;
            wrapper.arh = filePath;
            return wrapper;
        }
        public IXmlItem SelectNode(string xpath)
        {
            if(-1 != xpath.IndexOf(' '))
            {
                Exception error = new InvalidXmlNameException();
                MessageBox.Show(error.Message,IH.A(145376));
                throw error;
            }
            XmlItem wrapper=new XmlItem(document);
            currentNode = document.SelectSingleNode(xpath);
            wrapper.R = currentNode;
            wrapper.arh = filePath;
            return wrapper;
        }
        /// <summary>
        /// Returns only the cursor's direct comment children, in document order; comments deeper
        /// down are skipped.
        /// </summary>
        public ArrayList GetComments()
        {
            ArrayList result = new ArrayList();
            XmlNodeList children = currentNode.ChildNodes;
            foreach(XmlNode child in children)
            {
                if(child.NodeType == XmlNodeType.Comment)
                    result.Add(child.Value);
            }
            return result;
        }
        public void AddComment(string text) {
            XmlComment comment = document.CreateComment(text);
            currentNode.AppendChild(comment);
        }
        /// <summary>
        /// Only direct plain text children are returned; CDATA sections have their own node type
        /// and are not included.
        /// </summary>
        public ArrayList GetTexts() {
            ArrayList result = new ArrayList();
            XmlNodeList children = currentNode.ChildNodes;
            foreach(XmlNode child in children)
            {
                if(child.NodeType == XmlNodeType.Text)
                    result.Add(child.Value);
            }
            return result;
        }
        public void AddText(string text) {
            XmlText textNode = document.CreateTextNode(text);
            currentNode.AppendChild(textNode);
        }
        /// <summary>
        /// Unlike AddRootChild, this appends under the cursor and leaves ChildName unchanged; the
        /// cursor stays on the parent.
        /// </summary>
        public IXmlItem AddChild(string name)
        {
            XmlItem wrapper = new XmlItem(document);
            if(-1 != name.IndexOf(' '))
            {
                Exception error= new InvalidXmlNameException();
                MessageBox.Show(error.Message,IH.A(145376));
                throw error;
            }
            XmlNode child = document.CreateNode(XmlNodeType.Element,name,"");
            currentNode.AppendChild(child);
            wrapper.R = child;
            wrapper.arh = filePath;
            return wrapper;
        }
        /// <summary>
        /// The element is named by the Guid's string form, encoded as an XML name since it may start
        /// with a digit. It is created but never attached to the document, and the cursor is left
        /// unchanged.
        /// </summary>
        public IXmlItem CreateNode(Guid id) {
            // EncodeLocalName escapes an invalid leading character, for example a leading "1"
            // becomes "_x0031_".
            string name = TypeDescriptor.GetConverter(id.GetType()).ConvertToString(id);
            XmlItem wrapper=new XmlItem(document);
            wrapper.R = document.CreateNode(XmlNodeType.Element,XmlConvert.EncodeLocalName(name),"");
            wrapper.arh = filePath;
            return wrapper;
        }
        /// <summary>
        /// The value is turned into text by the converter for its runtime type, so a null value
        /// throws. Append replaces an existing attribute of the same name.
        /// </summary>
        public void SetAttribute(string name, object value)
        {
            if(-1 != name.IndexOf(' '))
            {
                Exception error= new InvalidXmlNameException();
                MessageBox.Show(error.Message,IH.A(145376));
                throw error;
            }
            XmlAttribute attribute = document.CreateAttribute(name);
            string text = TypeDescriptor.GetConverter(value.GetType()).ConvertToString(value);
            attribute.Value = text;
            currentNode.Attributes.Append(attribute);
        }
        /// <summary>
        /// A missing attribute yields default(T), for example 0 for int or null for string. Present
        /// text is parsed by T's converter, which throws if the text cannot be converted.
        /// </summary>
        public T GetAttribute<T>(string name)
        {
            string text="";
            if(-1 != name.IndexOf(' '))
            {
                Exception error=new InvalidXmlNameException();
                MessageBox.Show(error.Message,IH.A(145376));
                throw error;
            }
            XmlAttribute attribute = currentNode.Attributes[name];
            if(attribute== null)return default(T);
            else text = attribute.Value;
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(text);
        }
        /// <summary>
        /// Same as the single-argument form, but a missing attribute returns the caller's fallback
        /// instead of default(T).
        /// </summary>
        public T GetAttribute<T>(string name,T defaultValue)
        {
            string text="";
            if(-1 != name.IndexOf(' '))
            {
                Exception error=new InvalidXmlNameException();
                MessageBox.Show(error.Message,IH.A(145376));
                throw error;
            }
            XmlAttribute attribute = currentNode.Attributes[name];
            if(attribute == null)return defaultValue;
            else text = attribute.Value;
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(text);
        }
    }
    public sealed class InputDialog : Form
    {
        /// <summary>
        /// Passed to TG.centeringForm when the dialog loads.
        /// </summary>
        public Form CallerForm = null;
        private System.ComponentModel.IContainer components = null;
        private Label promptLabel;
        private TextBox answerTextBox;
        private Button okButton;
        private Button cancelButton;
        public InputDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Message writes into the text box, so it sets the initial answer.
        /// </summary>
        public InputDialog(string title, string labelText, string message)
        {
            InitializeComponent();
            Title = title;
            LabelText = labelText;
            Message = message;
        }
        private void Form1_Load(object sender,EventArgs e)
        {
            // StartPosition is Manual, so the dialog's position is left to code rather than to
            // Windows.
            TG.centeringForm(CallerForm,this);
        }
        /// <summary>
        /// Each button carries a DialogResult, so under ShowDialog a click closes the dialog with
        /// OK or Cancel. The OK button is also AcceptButton, so pressing Enter counts as OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.promptLabel = new Label();
            this.answerTextBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.promptLabel.AutoSize = true;
            this.promptLabel.Location = new System.Drawing.Point(9, 10);
            this.promptLabel.Name = IH.A(145411);
            this.promptLabel.Size = new System.Drawing.Size(92, 13);
            this.promptLabel.TabIndex = 0;
            this.promptLabel.Text = IH.A(145428);
            this.answerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.answerTextBox.Location = new System.Drawing.Point(13, 33);
            this.answerTextBox.Name = IH.A(145463);
            this.answerTextBox.Size = new System.Drawing.Size(238, 20);
            this.answerTextBox.TabIndex = 1;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(51, 68);
            this.okButton.Name = IH.A(120274);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = IH.A(120293);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.Button1_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(143, 68);
            this.cancelButton.Name = IH.A(518);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = IH.A(1885);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.Button2_Click);
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 105);
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.answerTextBox);
            this.Controls.Add(this.promptLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = IH.A(145488);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = IH.A(145513);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        public string CancelText
        {
            get
            {
                return cancelButton.Text;
            }
            set
            {
                cancelButton.Text = value;
            }
        }
        public string Title
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }
        /// <summary>
        /// Reads and writes the text box directly: the initial text goes in and the user's answer
        /// comes out.
        /// </summary>
        public string Message
        {
            get
            {
                return answerTextBox.Text;
            }
            set
            {
                answerTextBox.Text = value;
            }
        }
        public string LabelText
        {
            get
            {
                return promptLabel.Text;
            }
            set
            {
                promptLabel.Text = value;
            }
        }
        /// <summary>
        /// Hide keeps the form alive, so Message can still be read after the dialog closes.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            Message = answerTextBox.Text;
            Hide();
        }
        /// <summary>
        /// The typed text stays in Message on cancel too, so callers must check DialogResult to
        /// tell the two outcomes apart.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            Message = answerTextBox.Text;
            Hide();
        }
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
