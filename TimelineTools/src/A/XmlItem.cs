using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

namespace A
{
    public sealed class XmlItem : IXmlItem
    {
        /// <summary>
        /// The node this item reads and edits; it stays null until O, P, NB or R sets it, and most
        /// members dereference it directly, so it must be set first.
        /// </summary>
        private XmlNode node = null;
        /// <summary>
        /// Shared by every item created from this one, so an edit through any of them changes the
        /// same tree.
        /// </summary>
        private XmlDocument document = null;
        /// <summary>
        /// File path used by N() and O(); it is internal so the child factories below can copy it
        /// into the items they create.
        /// </summary>
        internal string arh = "";

        /// <summary>
        /// No node is selected here; callers assign R afterwards, as every factory in this class
        /// does.
        /// </summary>
        public XmlItem(XmlDocument doc)
        {
            document = doc;
            arh = "";
        }
        /// <summary>
        /// D reports true for this empty document until something is appended.
        /// </summary>
        public XmlItem()
        {
            document = new XmlDocument();
            arh = "";
        }
        /// <summary>
        /// Counts any document-level child, so a declaration added by LB or an instruction added by
        /// MB already makes this false.
        /// </summary>
        public bool D { get { return document.ChildNodes.Count == 0; } }
        /// <summary>
        /// Serializes t, returns the full XML text, and also replaces the current node's children
        /// with the children of the serialized root; the node keeps its own name and attributes. A
        /// null t returns an empty string and leaves the node untouched.
        /// </summary>
        public string E<A>(A t)
        {
            if (t == null) return string.Empty;
            try
            {
                string xmlizedString = null;
                // The serializer is built for the static type A, not for t's runtime type.
                XmlSerializer xs = new XmlSerializer(typeof(A));
                StringWriter stringWriter = new StringWriter();
                using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter))
                {
                    xs.Serialize(xmlWriter, t);
                    xmlizedString = stringWriter.ToString();
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xmlizedString);
                    XmlNode xnode = doc.DocumentElement;
                    // InnerXml holds only the root's content, so attributes the serializer puts on
                    // its root element are not copied to the node.
                    node.InnerXml = xnode.InnerXml;
                    return xmlizedString;
                }
            }
            catch (Exception e) { throw new Exception(e.Message, e.InnerException); }
        }
        /// <summary>
        /// A null t returns before the node is read; serializer failures are rethrown the same way
        /// as in E.
        /// </summary>
        public void F<A>(A t)
        {
            if (t == null) return;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(A));
                StringReader stringReader = new StringReader(node.OuterXml);
                using (XmlReader xmlReader = XmlReader.Create(stringReader))
                {
                    Object obj = xs.Deserialize(xmlReader);
                }
            }
            catch (Exception e) { throw new Exception(e.Message, e.InnerException); }
        }
        private void AC(XmlNode x)
        {
        }

        /// <summary>
        /// Z first clears the old node's attributes and content, then a fresh document replaces the
        /// old one; items created earlier still point into the discarded document, so R must be set
        /// again before node-based calls.
        /// </summary>
        public void B()
        {
            Z();
            document = new XmlDocument();
            arh = "";
        }
        /// <summary>
        /// Removes only the child content and keeps the node's attributes, unlike U, which removes
        /// both.
        /// </summary>
        public void C()
        {
            node.InnerXml = "";
        }
        /// <summary>
        /// Setting R re-targets this item without checking that the node belongs to document.
        /// </summary>
        public XmlNode R { get { return node; } set { node = value; } }
        public XmlDocument VB() { return document; }
        /// <summary>
        /// A null assignment is ignored and the previous path stays.
        /// </summary>
        public string M { get { return arh; } set { if (value == null) return; arh = value; } }
        /// <summary>
        /// A null path saves nothing; otherwise the path is stored first so later N() and O() calls
        /// use it.
        /// </summary>
        public void N(string n)
        {
            if (n == null) return;
            arh = n;
            N();
        }
        /// <summary>
        /// A failed write throws to the caller.
        /// </summary>
        public void N()
        {
            document.Save(arh);
        }
        /// <summary>
        /// The path is stored before the checks, so after a call with a missing file M still
        /// reports that path. Null, a missing file and a failed load all return false, and no
        /// exception reaches the caller.
        /// </summary>
        public bool O(string n)
        {
            bool r = false;
            arh = n;
            if (n == null) return r;
            if (!File.Exists(n)) return r;
            try { r = O(); }
            catch { };
            return r;
        }
        /// <summary>
        /// Loads from M, returning true on success and false on any exception.
        /// </summary>
        public bool O()
        {
            bool r = false;
            try
            {
                // A null resolver keeps the load from fetching external resources referenced by
                // the file.
                document.XmlResolver = null;
                document.Load(M);
                // On a reload the previously selected node is emptied before the item moves to the
                // new root, so other items holding that old node see it with no content.
                if (node == null)
                    node = document.DocumentElement;
                else
                {
                    node.RemoveAll();
                    node = document.DocumentElement;
                }
                r = true;
            }
            catch (Exception) { }
            return r;
        }
        public bool FileExists(string n)
        {
            return File.Exists(n);
        }
        /// <summary>
        /// The current node's name passed back through K, undoing J's replacements.
        /// </summary>
        public string L { get { return K(node.Name); } }
        /// <summary>
        /// The getter returns the whole document's markup; the setter parses into a scratch
        /// document first, so bad input leaves the current tree intact.
        /// </summary>
        public string P
        {
            get { string result = ""; if (document != null) result = document.OuterXml; return result; }
            set
            {
                if (document != null)
                {
                    // Malformed text throws to the caller here, before the old tree is cleared.
                    XmlDocument parsed = new XmlDocument();
                    parsed.XmlResolver = null;
                    parsed.LoadXml(value);
                    if (document.DocumentElement != null)
                    {
                        // The old node is emptied too, so items still holding it see no content.
                        document.RemoveAll(); if (node != null) node.RemoveAll();
                    }
                    document.XmlResolver = null;
                    document.LoadXml(value);
                    // After a successful set, the item always points at the new root.
                    node = document.DocumentElement;
                }
            }
        }
        /// <summary>
        /// The getter reads the current node's inner markup; the setter swaps the node's children
        /// for parsed markup.
        /// </summary>
        public string Q
        {
            get { string result = ""; if (document != null) result = node.InnerXml; return result; }
            set
            {
                if (document == null) return;
                // Malformed markup puts the old children back and throws to the caller.
                string old = node.InnerXml;
                try { node.InnerXml = value; }
                catch (Exception) { node.InnerXml = old; throw; }
            }
        }
        /// <summary>
        /// Reads the GUID attribute written by OB or QB(s, clsId); a missing attribute gives
        /// Guid.Empty, and a value the Guid converter cannot parse throws to the caller.
        /// </summary>
        public Guid S
        {
            get
            {
                // Get class GUID from attribute.
                string r = "";
                XmlAttribute xa = node.Attributes[IH.A(144693)];
                if (xa == null) return new Guid();
                r = xa.Value;
                return (Guid)TypeDescriptor.GetConverter(typeof(Guid)).ConvertFromString(r);
            }
        }
        /// <summary>
        /// Delegates to the three-argument OB with a fixed element name.
        /// </summary>
        public IXmlItem OB(string s, Guid clsId)
        {
            return OB(IH.A(144698), s, clsId);
        }
        public IXmlItem NB(string s)
        {
            // Create Root node with guid - the root node acts as the object
            //name to be individually accessed
            // The element becomes the document root and then the current node; AppendChild throws
            // to the caller when a root already exists, and the current node stays as it was.
            node = document.AppendChild(document.CreateNode(XmlNodeType.Element, J(s), ""));
            return this;
        }
        /// <summary>
        /// s is an XPath evaluated from the document, and the new element goes under the first
        /// match. Its name is not passed through J, unlike QB. Any failure, including no match or
        /// an invalid name, returns null with nothing appended.
        /// </summary>
        public IXmlItem PB(string s, string sTypename)
        {
            // Create Root node with guid - the root node acts as the object name to be individually accessed
            try
            {
                XmlItem po = new XmlItem(document);
                XmlNode parenternode = document.SelectSingleNode(s);
                XmlNode newNode = document.CreateNode(XmlNodeType.Element, sTypename, "");
                XmlNode blah = parenternode.AppendChild(newNode);
                po.R = newNode;
                po.arh = arh;
                return po;
            }
            catch (Exception) { }
            return null;
        }
        /// <summary>
        /// Works like PB but also writes a GUID attribute, converted with the Guid converter, so S
        /// can read it back; any failure returns null.
        /// </summary>
        public IXmlItem OB(string s, string sTypeName, Guid clsId)
        {
            // Create Root node with guid - the root node acts as the object
            //name to be individually accessed
            try
            {
                XmlItem po = new XmlItem(document);
                XmlNode parenternode = document.SelectSingleNode(s);
                XmlNode newNode = document.CreateNode(XmlNodeType.Element, sTypeName, "");

                // Create GUID attribute
                XmlAttribute newAttr = document.CreateAttribute(IH.A(144693));
                string strGuid = TypeDescriptor.GetConverter(clsId.GetType()).ConvertToString(clsId);
                newAttr.Value = strGuid;
                XmlAttribute attr = newNode.Attributes.Append(newAttr);
                XmlNode blah = parenternode.AppendChild(newNode);
                po.R = newNode;
                po.arh = arh;
                return po;
            }
            catch (Exception) { }
            return null;
        }
        /// <summary>
        /// Wraps each element child in document order and skips comments, text and other node
        /// types; unlike FindChild, these items do not copy the path.
        /// </summary>
        public IXmlItemList A()
        {
            IXmlItemList al = new XmlItemList();
            XmlNodeList list = node.ChildNodes;
            foreach (XmlNode xn in list)
            {
                if (xn.NodeType == XmlNodeType.Element)
                {
                    XmlItem po = new XmlItem(document);
                    po.R = xn;
                    al.Add(po);
                }
            }
            return al;
        }
        /// <summary>
        /// Delegates to GB with a fixed prefix.
        /// </summary>
        public IXmlItem HB(string s)
        {
            return GB(IH.A(144743), s);
        }
        /// <summary>
        /// Delegates to GB with another fixed prefix.
        /// </summary>
        public IXmlItem GB(string s)
        {
            return GB(IH.A(144784), s);
        }
        /// <summary>
        /// The XPath is the plain concatenation of s and sTypeName, evaluated from the document
        /// root rather than from the current node; no match returns null.
        /// </summary>
        public IXmlItem GB(string s, string sTypeName)
        {
            // GetObject node directly - s is the root element
            XmlItem po = new XmlItem(document);
            XmlNode docNode = document.SelectSingleNode(s + sTypeName);
            if (docNode == null) return null;
            po.R = docNode;
            po.arh = arh;
            return po;
        }
        /// <summary>
        /// Case-sensitive match on the attribute's qualified name, checked only on the current
        /// node.
        /// </summary>
        public bool G(string s)
        {
            // Check for an attribute - s is the attribute name
            XmlAttributeCollection xac = node.Attributes;
            foreach (XmlAttribute attrib in xac)
            {
                if (attrib.Name.Equals(s)) return true;
            }
            return false;
        }
        /// <summary>
        /// A missing child is appended as the last child through QB, so its name also passes
        /// through J.
        /// </summary>
        public IXmlItem FindChild(string s, bool bCreate)
        {
            IXmlItem m = FindChild(s);
            if (m == null)
                if (bCreate) m = QB(s);
            return m;
        }
        /// <summary>
        /// Looks only at direct children and returns the first match in document order; both sides
        /// are lowercased, so a child named Item matches a search for ITEM.
        /// </summary>
        public IXmlItem FindChild(string s)
        {
            // Returns node directly - s is the node name
            string txt = J(s).ToLower();
            XmlNodeList list = node.ChildNodes;
            foreach (XmlNode xn in list)
            {
                if (xn.NodeType != XmlNodeType.Element) continue;
                if (txt == xn.Name.ToLower())
                {
                    XmlItem po = new XmlItem(document);
                    po.R = xn;
                    po.arh = arh;
                    IXmlItem s1 = po;
                    return s1;
                }
            }
            return null;
        }
        /// <summary>
        /// Walks from this item one segment at a time. An empty segment stops the walk and returns
        /// the item reached so far, so a leading slash returns this and "a//b" returns a. A missing
        /// segment returns null.
        /// </summary>
        public IXmlItem JB(string s)
        {
            // Path tokens are seperated by the '/' symbol - x1/x2/..
            IXmlItem po = this;
            XmlNodeList xnList = node.ChildNodes;
            foreach (string xn in s.Split('/'))
            {
                if (xn.Length == 0) break;
                po = po.FindChild(xn);
                if (po == null) break;
            }
            return po;
        }
        /// <summary>
        /// Walks the path like JB(s); with bCreate, each missing segment is appended under the item
        /// reached so far. For example, "a/b", where a exists but b does not, appends b under a and
        /// returns it.
        /// </summary>
        public IXmlItem JB(string s, bool bCreate)
        {
            // Path tokens are seperated by the '/' symbol - x1/x2/..
            IXmlItem dest = this;
            IXmlItem result = null;
            XmlNodeList xnList = node.ChildNodes;
            foreach (string xn in s.Split('/'))
            {
                if (xn.Length == 0) break;
                result = dest.FindChild(xn);
                if (result == null)
                {
                    // Without create, a missing segment gives null, as in JB(s).
                    if (!bCreate) return null;
                    result = dest.QB(xn);
                    if (result != null)
                    {
                        dest = result;
                        continue;
                    }
                    return null;
                }
                dest = result;
            }
            return dest;
        }

        /// <summary>
        /// Searches the whole subtree below the current node, not just direct children; the current
        /// node itself is never tested.
        /// </summary>
        public IXmlItem KB(string s)
        {
            // Returns node - s is the node type name
            XmlItem po = null;
            XmlNodeList list = node.ChildNodes;
            XmlNode xn = _KB(node.ChildNodes, J(s));
            if (xn != null)
            {
                po = new XmlItem(document);
                po.R = xn;
                po.arh = arh;
                return po;
            }
            return null;
        }
        /// <summary>
        /// Depth-first, pre-order search: each element is tested, then its descendants are searched
        /// before its next sibling, so the first match in document order wins.
        /// </summary>
        private XmlNode _KB(XmlNodeList list, string s)
        {
            XmlNode result = null;
            foreach (XmlNode xn in list)
            {
                if (xn.NodeType == XmlNodeType.Element)
                {
                    // Comparison uses the current culture's case rules, unlike FindChild's ToLower, so
                    // the two lookups can disagree for some names.
                    if (s.Equals(xn.Name, StringComparison.CurrentCultureIgnoreCase))
                    {
                        result = xn;
                        break;
                    }
                    else
                    {
                        result = _KB(xn.ChildNodes, s);
                        if (result != null) break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Removes both the children and the attributes of the current node.
        /// </summary>
        public void U()
        {
            node.RemoveAll();
        }
        /// <summary>
        /// Detaches the current node from its parent; a node without a parent is left alone, errors
        /// are swallowed, and the item keeps pointing at the detached node.
        /// </summary>
        public void V()
        {
            try
            {
                XmlNode pNode = node.ParentNode;
                if (pNode != null)
                {
                    XmlNode RemovedNode = pNode.RemoveChild(node);
                }
            }
            catch { }
        }
        /// <summary>
        /// o's node must be a direct child of the current node; otherwise RemoveChild throws to the
        /// caller.
        /// </summary>
        public void W(IXmlItem o)
        {
            XmlNode blah = node.RemoveChild(o.R);
        }
        /// <summary>
        /// Clears attributes, text and child markup; any exception, including one from a null node,
        /// is swallowed.
        /// </summary>
        public void Z()
        {
            // Clears Document Node
            try
            {
                if (node.Attributes.Count > 0) node.Attributes.RemoveAll();
                node.InnerText = "";
                node.InnerXml = "";
            }
            catch { };
        }
        /// <summary>
        /// Removes only the first attribute whose name matches exactly; the loop stops right after
        /// the removal, so the changed collection is not enumerated any further.
        /// </summary>
        public void AB(string s)
        {
            // Removes Attribute with name
            int i = 0;
            foreach (XmlAttribute xa in node.Attributes)
            {
                if (xa.Name == s)
                {
                    XmlAttribute blah = node.Attributes.RemoveAt(i);
                    break;
                }
                i++;
            }
        }
        /// <summary>
        /// Collects comment text from direct children only, in document order.
        /// </summary>
        public ArrayList T()
        {
            // returns node's comments
            ArrayList al = new ArrayList();
            XmlNodeList list = node.ChildNodes;
            foreach (XmlNode xn in list)
            {
                if (xn.NodeType == XmlNodeType.Comment)
                {
                    int blah = al.Add(xn.Value);
                }
            }
            return al;
        }
        /// <summary>
        /// The comment is appended after any existing children.
        /// </summary>
        public void BB(string s)
        {
            // Adds comment to current node
            XmlComment xc = document.CreateComment(s);
            XmlNode blah = node.AppendChild(xc);
        }
        /// <summary>
        /// The new attribute has an empty value; XmlAttributeCollection.Append removes any existing
        /// attribute with the same name, so this resets an existing value.
        /// </summary>
        public void CB(string s)
        {
            // Adds Attribute to end of members attribute list
            XmlAttribute xa = document.CreateAttribute(s);
            XmlAttribute xa1 = node.Attributes.Append(xa);
        }
        /// <summary>
        /// The element name is used as given, without J; setting InnerText escapes markup
        /// characters, so s1 is stored as text.
        /// </summary>
        public void DB(string s0, string s1)
        {
            XmlElement xt = document.CreateElement(s0);
            xt.InnerText = s1;
            XmlNode blah = node.AppendChild(xt);
        }
        /// <summary>
        /// The instruction is added at document level, not under the current node; returning this
        /// lets calls be chained.
        /// </summary>
        public IXmlItem MB(string sName, string sData)
        {
            XmlProcessingInstruction xpi = document.CreateProcessingInstruction(sName, sData);
            XmlNode blah = document.AppendChild(xpi);
            return this;
        }
        /// <summary>
        /// XmlDocument accepts a declaration only as its first node, so call LB before NB or MB.
        /// </summary>
        public IXmlItem LB()
        {
            XmlDeclaration xmldecl;
            xmldecl = document.CreateXmlDeclaration(IH.A(36759), null, null);
            XmlNode blah = document.AppendChild(xmldecl);
            return this;
        }
        /// <summary>
        /// Only plain text children are collected; CDATA and whitespace nodes have other node types
        /// and are skipped.
        /// </summary>
        public ArrayList EB()
        {
            // returns node's text values
            ArrayList al = new ArrayList();
            XmlNodeList list = node.ChildNodes;
            foreach (XmlNode xn in list)
            {
                if (xn.NodeType == XmlNodeType.Text)
                {
                    int blah = al.Add(xn.Value);
                }
            }
            return al;
        }
        /// <summary>
        /// Adjacent text nodes are not merged, so EB returns one entry per FB call.
        /// </summary>
        public void FB(string s)
        {
            // Adds text value to object
            XmlText xt = document.CreateTextNode(s);
            XmlNode blah = node.AppendChild(xt);
        }
        /// <summary>
        /// The name passes through J, and nothing checks for an existing child of that name, so
        /// duplicates are allowed.
        /// </summary>
        public IXmlItem QB(string s)
        {
            // Adds a member to the end of the member list
            XmlItem po = new XmlItem(document);
            XmlNode pchild = document.CreateNode(XmlNodeType.Element, J(s), "");
            XmlNode newNode = node.AppendChild(pchild);
            po.R = pchild;
            po.arh = arh;
            return po;
        }
        /// <summary>
        /// Same as QB(s), plus one attribute holding sTypeName.
        /// </summary>
        public IXmlItem QB(string s, string sTypeName)
        {
            // Adds a member to the end of the member list
            XmlItem po = new XmlItem(document);
            XmlNode pchild = document.CreateNode(XmlNodeType.Element, J(s), "");
            XmlAttribute xa = document.CreateAttribute(IH.A(144831));
            xa.Value = sTypeName;
            XmlAttribute xa1 = pchild.Attributes.Append(xa);
            XmlNode newNode = node.AppendChild(pchild);
            po.R = pchild;
            po.arh = arh;
            return po;
        }
        /// <summary>
        /// Same as QB(s), plus the GUID attribute that S reads back.
        /// </summary>
        public IXmlItem QB(string s, Guid clsId)
        {
            // Adds a member to the end of the member list
            XmlItem po = new XmlItem(document);
            XmlNode pchild = document.CreateNode(XmlNodeType.Element, J(s), "");
            XmlAttribute xa = document.CreateAttribute(IH.A(144693));
            string strGuid = "";
            strGuid = TypeDescriptor.GetConverter(clsId.GetType()).ConvertToString(clsId);
            xa.Value = strGuid;
            XmlAttribute xa1 = pchild.Attributes.Append(xa);
            XmlNode newNode = node.AppendChild(pchild);
            po.R = pchild;
            po.arh = arh;
            return po;
        }
        /// <summary>
        /// o's node must belong to this document or AppendChild throws; a node already in the tree
        /// is moved here, and o takes this item's path.
        /// </summary>
        public IXmlItem RB(IXmlItem o)
        {
            XmlNode newNode = node.AppendChild(o.R);
            o.M = arh;
            return o;
        }
        /// <summary>
        /// Applies a fixed list of replacements in order, each seeing the output of the ones before
        /// it, then a set of rules that fire only when the string starts with a given token.
        /// </summary>
        public string J(string s)
        {
            string r = s.Replace(IH.A(144850), IH.A(144853));
            r = r.Replace(IH.A(18928), IH.A(144864));
            r = r.Replace(IH.A(138486), IH.A(144877));
            r = r.Replace(IH.A(22096), IH.A(144890));
            r = r.Replace(IH.A(18925), IH.A(144905));
            r = r.Replace(IH.A(738), IH.A(144920));
            r = r.Replace(IH.A(13706), IH.A(144939));
            r = r.Replace(IH.A(13709), IH.A(144952));
            r = r.Replace(IH.A(144967), IH.A(144970));
            r = r.Replace(IH.A(144979), IH.A(144982));
            r = r.Replace(IH.A(144991), IH.A(144994));
            r = r.Replace(IH.A(10258), IH.A(145007));
            r = r.Replace(IH.A(132872), IH.A(145018));
            r = r.Replace(IH.A(132882), IH.A(145031));
            r = r.Replace(IH.A(10802), IH.A(145044));
            r = r.Replace(IH.A(13397), IH.A(145057));
            // The check only decides whether the rule fires; once it does, Replace rewrites every
            // occurrence in r, not just the leading one.
            if ((r.IndexOf(IH.A(16016)) == 0))
            {
                r = r.Replace(@IH.A(16016),
                    IH.A(145072));
            };
            if ((r.IndexOf(IH.A(89105)) == 0))
            {
                r =
                    r.Replace(IH.A(89105), IH.A(145093));
            };
            if ((r.IndexOf(IH.A(145112)) == 0))
            {
                r =
                    r.Replace(IH.A(145112), IH.A(145115));
            };
            if ((r.IndexOf(IH.A(145134)) == 0))
            {
                r =
                    r.Replace(IH.A(145134), IH.A(145137));
            };
            if ((r.IndexOf(IH.A(145160)) == 0))
            {
                r =
                    r.Replace(IH.A(145160), IH.A(145163));
            };
            if ((r.IndexOf(IH.A(145184)) == 0))
            {
                r =
                    r.Replace(IH.A(145184), IH.A(145187));
            };
            if ((r.IndexOf(IH.A(145208)) == 0))
            {
                r =
                    r.Replace(IH.A(145208), IH.A(145211));
            };
            if ((r.IndexOf(IH.A(145230)) == 0))
            {
                r =
                    r.Replace(IH.A(145230), IH.A(145233));
            };
            if ((r.IndexOf(IH.A(145256)) == 0))
            {
                r =
                    r.Replace(IH.A(145256), IH.A(145259));
            };
            if ((r.IndexOf(IH.A(145282)) == 0))
            {
                r =
                    r.Replace(IH.A(145282), IH.A(145285));
            };
            return r;
        }
        /// <summary>
        /// Applies the reverse pairs in the same order; the start-of-string checks in J are not
        /// repeated here, so these replacements apply anywhere in the name.
        /// </summary>
        public string K(string s)
        {
            string result =
            s.Replace(IH.A(144853), IH.A(144850));
            result = result.Replace(IH.A(144864), IH.A(18928));
            result = result.Replace(IH.A(144877), IH.A(138486));
            result = result.Replace(IH.A(144890), IH.A(22096));
            result = result.Replace(IH.A(144905), IH.A(18925));
            result = result.Replace(IH.A(144920), IH.A(738));
            result = result.Replace(IH.A(144939), IH.A(13706));
            result = result.Replace(IH.A(144952), IH.A(13709));
            result = result.Replace(IH.A(144970), IH.A(144967));
            result = result.Replace(IH.A(144982), IH.A(144979));
            result = result.Replace(IH.A(144994), IH.A(144991));
            result = result.Replace(IH.A(145007), IH.A(10258));
            result = result.Replace(IH.A(145018), IH.A(132872));
            result = result.Replace(IH.A(145031), IH.A(132882));
            result = result.Replace(IH.A(145044), IH.A(10802));
            result = result.Replace(IH.A(145057), IH.A(13397));
            result = result.Replace(IH.A(145072), IH.A(16016));
            result = result.Replace(IH.A(145093), IH.A(89105));
            result = result.Replace(IH.A(145115), IH.A(145112));
            result = result.Replace(IH.A(145137), IH.A(145134));
            result = result.Replace(IH.A(145163), IH.A(145160));
            result = result.Replace(IH.A(145187), IH.A(145184));
            result = result.Replace(IH.A(145211), IH.A(145208));
            result = result.Replace(IH.A(145233), IH.A(145230));
            result = result.Replace(IH.A(145259), IH.A(145256));
            result = result.Replace(IH.A(145285), IH.A(145282));
            return result;
        }
        /// <summary>
        /// Because Append replaces an attribute with the same name, calling this again for sId
        /// overwrites the stored value.
        /// </summary>
        public void SetAttributeValue(string sId, object o)
        {
            // Null values write no attribute, so GetValue later returns its default for that name.
            if (o == null) return;

            // Create attribute string = id + value
            XmlAttribute xa = document.CreateAttribute(sId);
            //Convert data object to string
            string strVal = TypeDescriptor.GetConverter(o.GetType()).ConvertToString(o);
            xa.Value = strVal;
            XmlAttribute xa1 = node.Attributes.Append(xa);	// save attribute id
        }
        /// <summary>
        /// Number of attributes on the current node.
        /// </summary>
        public int WB { get { return node.Attributes.Count; } }
        /// <summary>
        /// Converts every attribute to A, so a single value that does not convert throws and no
        /// list is returned.
        /// </summary>
        public ArrayList XB<A>()
        {
            // Return all attributes of a specific type
            ArrayList al = new ArrayList();
            foreach (XmlAttribute xa in node.Attributes)
            {
                int blah = al.Add((A)TypeDescriptor.GetConverter(typeof(A)).ConvertFromString(xa.Value));
            }
            return al;
        }
        /// <summary>
        /// Same conversion as XB, returned as a typed list; one value that fails to convert throws.
        /// </summary>
        public List<A> YB<A>()
        {
            // Return all attributes of a specific type
            List<A> li = new List<A>();
            foreach (XmlAttribute xa in node.Attributes)
            {
                li.Add((A)TypeDescriptor.GetConverter(typeof(A)).ConvertFromString(xa.Value));
            }
            return li;
        }
        /// <summary>
        /// Attribute names in the order they appear on the node.
        /// </summary>
        public ArrayList ZB<A>()
        {
            // Return all attribute IDs
            ArrayList al = new ArrayList();
            foreach (XmlAttribute xa in node.Attributes)
            {
                int blah = al.Add(xa.Name);
            }
            return al;
        }
        /// <summary>
        /// Get returns null for a missing attribute, since default(string) is null; setting null
        /// writes nothing.
        /// </summary>
        public string this[string idAttr]
        {
            get
            {
                return GetValue<string>(idAttr);
            }
            set
            {
                SetAttributeValue(idAttr, value);
            }
        }
        /// <summary>
        /// A missing attribute or a failed conversion both give default(A); for example, x="abc"
        /// read as int gives 0.
        /// </summary>
        public A GetValue<A>(string sIdAttrib)
        {
            // Return an attribute of the specified type
            string strConvert = "";
            try
            {
                XmlAttribute xa = node.Attributes[sIdAttrib];
                if (xa == null) return default(A);
                strConvert = xa.Value;
                return (A)TypeDescriptor.GetConverter(typeof(A)).ConvertFromString(strConvert);
            }
            catch { return default(A); }
        }
        /// <summary>
        /// Like the one-argument form but falls back to defaultVal; for example, GetValue("n", 5)
        /// with no n attribute gives 5.
        /// </summary>
        public A GetValue<A>(string sIdAttrib, A defaultVal)
        {
            // Return an attribute of the specified type
            string strConvert = "";
            try
            {
                XmlAttribute xa = node.Attributes[sIdAttrib];
                if (xa == null) return defaultVal;
                strConvert = xa.Value;
                return (A)TypeDescriptor.GetConverter(typeof(A)).
                    ConvertFromString(strConvert);
            }
            catch
            { return defaultVal; }
        }
        /// <summary>
        /// Asking for typeof(object) returns the raw string without conversion; a missing attribute
        /// or a failed conversion gives null.
        /// </summary>
        public object GetValue(Type t, string sIdAttrib)
        {
            string strConvert = "";
            try
            {
                XmlAttribute xa = node.Attributes[sIdAttrib];
                if (xa == null) return null;
                strConvert = xa.Value;
                if (t.Equals(typeof(object))) return strConvert;
                return TypeDescriptor.GetConverter(t).ConvertFromString(strConvert);
            }
            catch { return null; }
        }
        /// <summary>
        /// Same rules as GetValue(Type, string), but with defaultVal in place of null.
        /// </summary>
        public object GetValue(Type t, string sIdAttrib, object defaultVal)
        {
            string strConvert = "";
            try
            {
                XmlAttribute xa = node.Attributes[sIdAttrib];
                if (xa == null) return defaultVal;
                strConvert = xa.Value;
                if (t.Equals(typeof(object))) return strConvert;
                return TypeDescriptor.GetConverter(t).ConvertFromString(strConvert);
            }
            catch
            { return defaultVal; }
        }
        /// <summary>
        /// Writes only properties that are both readable and writable; each scalar becomes an
        /// attribute on the current node and each array becomes a child element. Any exception
        /// outside a getter ends the whole write silently.
        /// </summary>
        public void H(object m)
        {
            //WRITES THE OBJECT TO XML BY EXTRACTING ALL THE OBJECT'S PUBLIC PROPERTIES 
            string propName = "";
            object propValue = null;
            PropertyInfo[] myPropertyInfo = null;
            try
            {
                if (m == null) return;
                myPropertyInfo = m.GetType().GetProperties();
                if (myPropertyInfo == null) return;
                foreach (PropertyInfo pi in myPropertyInfo)
                {
                    if (!pi.CanWrite) continue;
                    if (!pi.CanRead) continue;
                    if (pi.PropertyType.ToString().Equals(IH.A(145306))) continue;
                    if (pi.PropertyType.ToString().Equals(IH.A(145343))) continue;
                    // Getters that throw, indexers among them, have no value to write and are skipped.
                    propName = pi.Name;
                    try { propValue = pi.GetValue(m, null); }
                    catch (Exception) { continue; }
                    if (propValue != null)
                    {
                        // An array becomes a child element named after the property, holding one
                        // element per item, in order, named after the item type; I reads them back
                        // by position.
                        if (pi.PropertyType.IsArray)
                        {
                            // One child element per array property; each item element gets the
                            // element type's name through QB, so it also passes through J.
                            IXmlItem xn = QB(pi.Name);
                            foreach (object obj in (propValue as System.Array))
                            {
                                // Each item writes its own read/write properties onto its element;
                                // items without such properties, such as ints, leave the element
                                // empty, and a null item leaves it empty too.
                                xn.QB(pi.PropertyType.GetElementType().Name).H(obj);
                            }
                            continue;
                        }
                        // Scalars become attributes named after the property through SetAttributeValue; null
                        // values write nothing, so on read the property keeps its existing value.
                        SetAttributeValue(propName, propValue);
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Fills an existing object from the current node using the rules H writes with. Properties
        /// that have no attribute or child keep their current values, and any exception ends the
        /// read, leaving the properties set so far.
        /// </summary>
        public void I(object o)
        {
            // READ IN OBJECT - Passed an object that is writeable -
            // puts all properties into the writeable object
            // - this is intended to work with the previously defined write
            // function

            //Reads all object attributes that have Read/Write properties
            PropertyInfo[] myPropertyInfo = null;
            PropertyInfo myPropertyInfoObj = null;
            try
            {
                if (o == null) return;
                myPropertyInfo = o.GetType().GetProperties();
                if (myPropertyInfo == null) return;
                foreach (PropertyInfo pi in myPropertyInfo)
                {
                    myPropertyInfoObj = pi;

                    if (!pi.CanWrite) continue;
                    if (!pi.CanRead) continue;
                    if (pi.PropertyType.ToString().Equals(IH.A(145306))) continue;
                    if (pi.PropertyType.ToString().Equals(IH.A(145343))) continue;

                    // The array already held by the property is filled in place and the property
                    // is never replaced, so it must exist with as many entries as there are
                    // children.
                    if (pi.PropertyType.IsArray)
                    {
                        //Handle Type Array

                        IXmlItem li = FindChild(pi.Name);
                        if (li == null) continue;
                        IXmlItemList xn = li.A();
                        if (xn.Count == 0) continue;

                        // The size attribute is read from this node, not from the array's child
                        // element, so H alone never writes it; without it the child count is used.
                        int size = (int)GetValue(typeof(int), IH.A(28737), xn.Count);
                        if (xn.Count == 0) continue;
                        // When the child count and size differ, this property is skipped and the
                        // loop goes on.
                        if (xn.Count != size) continue;

                        for (int i = 0; i < size; i++)
                        {
                            // Each item of the array the property holds is read from its child.
                            object value = ((System.Array)pi.GetValue(o, null)).GetValue(i);
                            xn[i].I(value);
                        }
                        continue;
                    }

                    // Only properties with an attribute of exactly the same name are assigned.
                    if (!G(myPropertyInfoObj.Name)) continue;
                    Type t = myPropertyInfoObj.PropertyType;
                    object obj = null;
                    if (t.Equals(typeof(string)))
                    {
                        obj = new string(' ', 1);
                    }
                    else
                    {
                        obj = Activator.CreateInstance(t);
                    }
                    // This overwrites the placeholder built just above, so the stored value is
                    // whatever GetValue returns, null when conversion fails; SetValue then throws for
                    // value types and the catch stops the loop.
                    obj = GetValue(t, myPropertyInfoObj.Name);
                    pi.SetValue(o, obj, null);

                }
            }
            catch (Exception) { }
        }
    }
}
