/*
 * Wraps one shared XmlDocument behind a lazily created, lock-guarded singleton and offers
 * XPath-based reading, inserting, updating and deleting of elements and attributes. Callers first
 * load a file with one of the OpenXml overloads, which replace the held document, and then address
 * nodes by XPath relative to that document; every later call, from any caller, works on whatever
 * file was opened last. Edits stay in memory: apart from CreateNewXml, which writes a fresh file,
 * nothing here saves the document back to disk. Lookups use SelectSingleNode, so only the first
 * match of a path is touched, and a path that matches nothing gives null from GetNode and an
 * exception from the methods that go on to use the node.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.IO;

namespace IPOS_Common
{
    /// <summary>
    /// 节点管理类
    /// </summary>
    public class Common_XmlHelper
    {
        /// <summary>
        /// Backing field for the document every member works on; the OpenXml overloads and
        /// CreateNewXml reassign it directly rather than through the property.
        /// </summary>
        private XmlDocument _XmlDoc = null;

        /// <summary>
        /// Creates an empty document on first read if none is set, so the getter never returns null
        /// even after null was assigned.
        /// </summary>
        public XmlDocument XmlDoc
        {
            get
            {
                if (_XmlDoc == null)
                {
                    _XmlDoc = new XmlDocument();

                }
                return _XmlDoc;
            }
            set
            {
                _XmlDoc = value;
            }
        }

        /// <summary>
        /// Single shared instance, created on first access to Instance.
        /// </summary>
        private static Common_XmlHelper instance = null;
        private static readonly object padlock = new object();

        public static Common_XmlHelper Instance
        {
            get
            {
                // The lock is taken on every read, not only the first, so two threads racing on
                // first use still get the same object; it does not guard the document itself.
                lock (padlock)
                {
                    if (instance == null)
                        instance = new Common_XmlHelper();

                    return instance;
                }
            }

        }

        /// <summary>
        /// 打开config文件
        /// </summary>
        /// <param name="Path">config文件路径</param>
        /// <returns>是否成功</returns>
        public bool OpenXml(string Path)
        {
            // The document is replaced before the existence check, so a missing file leaves an
            // empty document in place and the previous one is gone.
            _XmlDoc = new XmlDocument();

            if (File.Exists(Path))
            {
                // A file that exists but is not well-formed XML makes Load throw instead of
                // returning false.
                XmlDoc.Load(Path);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 打开config文件
        /// </summary>
        /// <param name="Path">config文件路径</param>
        /// <param name="IsCreate">是否创建文档</param>
        /// <param name="ElementName">根节点名称</param>
        /// <returns>是否成功</returns>
        public bool OpenXml(string Path, bool IsCreate, string ElementName)
        {
            if (_XmlDoc == null)
                _XmlDoc = new XmlDocument();

            // When the file is absent and IsCreate is true, a new file holding just a root element
            // is written and success is reported; with IsCreate false the result is false and the
            // held document is empty.
            bool result = OpenXml(Path);

            if (result)
            {
                return result;
            }
            else
            {
                if (IsCreate)
                {
                    CreateNewXml(Path, ElementName, string.Empty);
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 打开config文件
        /// </summary>
        /// <param name="Path">config文件路径</param>
        /// <param name="IsCreate">是否创建文档</param>
        /// <param name="ElementName">根节点名称</param>
        /// <param name="ElemnetValue">根节点的值</param>
        /// <returns>是否成功</returns>
        public bool OpenXml(string Path, bool IsCreate, string ElementName, string ElemnetValue)
        {
            if (_XmlDoc == null)
                _XmlDoc = new XmlDocument();

            bool result = OpenXml(Path);

            if (result)
            {
                return result;
            }
            else
            {
                if (IsCreate)
                {
                    // Same flow as the three-argument overload, except the new root element gets
                    // ElemnetValue as its text.
                    CreateNewXml(Path, ElementName, ElemnetValue);
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="path">config文件路径</param>
        /// <param name="ElementName">根节点名称</param>
        /// <param name="ElemnetValue">根节点的值</param>
        private void CreateNewXml(string path, string ElementName, string ElemnetValue)
        {
            // Builds a new document with an XML declaration (version 1.0, utf-8, standalone yes)
            // and one root element named ElementName whose only child is a text node holding
            // ElemnetValue, saves it to path, overwriting any file there, and keeps it as the held
            // document.
            _XmlDoc = new XmlDocument();

            XmlNode xmlNode = XmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");

            XmlDoc.AppendChild(xmlNode);

            XmlElement xmlElem = XmlDoc.CreateElement("", ElementName, "");

            XmlText xmlText = XmlDoc.CreateTextNode(ElemnetValue);

            xmlElem.AppendChild(xmlText);

            XmlDoc.AppendChild(xmlElem);

            XmlDoc.Save(path);
        }

        /// <summary>
        /// 读取节点
        /// </summary>
        /// <param name="PNode">要读取的节点,格式:“//ParentNode/Node”</param>
        /// <param name="Attribute">要读取的属性名,否则返回节点文本,属性向上取而不影
        /// 响节点，节点影响属性</param>
        /// <returns>返回获得的值</returns>
        public string Read(string PNode, string Attribute)
        {
            string Result = string.Empty;

            XmlNode EleNode = XmlDoc.SelectSingleNode(PNode);

            // An empty Attribute returns InnerXml, the markup of the node's children rather than
            // only their text; otherwise the named attribute's value. For <add key="a">x</add>,
            // Read("//add", "") gives "x" and Read("//add", "key") gives "a".
            if (Attribute.Equals(string.Empty))
                Result = EleNode.InnerXml;//获取节点
            else
                Result = EleNode.Attributes[Attribute].Value;//获取属性值

            return Result;
        }

        /// <summary>
        /// 读取一个node
        /// </summary>
        /// <param name="Node">Node如“configuration/appSettings”</param>
        /// <returns>获得的Node</returns>
        public XmlNode GetNode(string Node)
        {
            string Result = string.Empty;

            // The path is evaluated from the document itself, so "configuration/appSettings" finds
            // appSettings under the root configuration element; null is returned when nothing
            // matches.
            XmlNode EleNode = XmlDoc.SelectSingleNode(Node);

            return EleNode;
        }

        #region Create

        /// <summary>
        /// 插入节点或者属性
        /// </summary>
        /// <param name="ParentNode">父节点</param>
        /// <param name="Element">插入节点的名称</param>
        /// <param name="Attribute">要设置的属性名,否则插入节点,向上取而不影
        /// 响节点，节点影响属性</param>
        /// <param name="Value">节点文本/属性值</param>
        private void Insert(string ParentNode, string Element, string Attribute, string Value)
        {
            // The case is chosen by which names are empty: no Element but an Attribute sets that
            // attribute on the parent itself; an Element creates a child and either fills it with
            // Value or gives it the attribute; both empty does nothing. The first case casts the
            // parent to XmlElement, so the path must select an element.
            XmlNode PNdoe = XmlDoc.SelectSingleNode(ParentNode);//获取父节点

            if (Element.Equals(string.Empty))
            {
                if (!Attribute.Equals(string.Empty))
                {
                    XmlElement El = (XmlElement)PNdoe;
                    El.SetAttribute(Attribute, Value);
                }
            }
            else
            {
                XmlElement EleNode = XmlDoc.CreateElement(Element);

                if (Attribute.Equals(string.Empty))
                {
                    // Value is assigned as InnerXml, so it is parsed as markup: "<a/>" becomes a
                    // child element and an unescaped '<' or '&' throws.
                    EleNode.InnerXml = Value;
                }
                else
                {
                    EleNode.SetAttribute(Attribute, Value);
                }
                PNdoe.AppendChild(EleNode);
            }
        }

        /// <summary>
        /// 插入节点的文本值
        /// </summary>
        /// <param name="Node">父节点XPath路径</param>
        /// <param name="Element">插入节点的名称</param>
        /// <param name="Value">节点的文本值</param>
        public void Insert(string Node, string Element, string Value)
        {
            // Element-with-text case of the private Insert, with the attribute name fixed to
            // empty.
            Insert(Node, Element, string.Empty, Value);
        }

        /// <summary>
        /// 插入节点属性
        /// </summary>
        /// <param name="Node">父节点XPath路径</param>
        /// <param name="AttributeName">属性名称</param>
        /// <param name="Value">属性值</param>
        public void AddAttribute(string Node, string AttributeName, string Value)
        {
            // The fixed empty element name routes to setting the attribute on the node at the path
            // itself, replacing its value if the attribute already exists.
            Insert(Node, string.Empty, AttributeName, Value);
        }

        /// <summary>
        /// 插入节点
        /// </summary>
        /// <param name="Node">父节点XPath路径</param>
        /// <param name="Elemnet">节点的名称</param>
        /// <param name="Value">节点文本值</param>
        /// <returns>返回要添加的节点</returns>
        public XmlNode Insert(XmlNode Node, string Elemnet, string Value)
        {
            // The element is created with no namespace and returned so callers can keep adding
            // beneath it, as GetDefaultConnectionName does for a missing appSettings; Value is
            // parsed as markup through InnerXml.
            XmlNode ChildeNode = (XmlNode)XmlDoc.CreateNode(XmlNodeType.Element, Elemnet, string.Empty);
            ChildeNode.InnerXml = Value;
            Node.AppendChild(ChildeNode);
            return ChildeNode;
        }

        /// <summary>
        /// 在指定节点插入属性
        /// </summary>
        /// <param name="Node">指定的节点</param>
        /// <param name="AttributeName">属性名</param>
        /// <param name="Value">属性值</param>
        public void AddAttribute(XmlNode Node, string AttributeName, string Value)
        {
            // Appending an attribute whose name already exists on the node replaces the old one
            // rather than adding a second.
            XmlAttribute attribute = XmlDoc.CreateAttribute(AttributeName);
            attribute.Value = Value;
            Node.Attributes.Append(attribute);
        }

        #endregion

        #region Update

        /// <summary>
        /// 更新指定节点下所有子节点的值
        /// </summary>
        /// <param name="ParentNode">父节点xpath</param>
        /// <param name="NodeInnerText">节点文本</param>
        /// <param name="UpdateValue">更新值</param>
        public void UpdateNode(string ParentNode, string NodeInnerText, string UpdateValue)
        {
            // Each child of the parent is matched by the inner text of its own first child, and on
            // a match the child's whole content is replaced by UpdateValue parsed as markup. With
            // <list><item><id>7</id><n>a</n></item></list>, UpdateNode("list", "7",
            // "<id>7</id><n>b</n>") rewrites that item; every child needs at least one child node,
            // since ChildNodes[0] is read for each.
            XmlNode Pnode = XmlDoc.SelectSingleNode(ParentNode);
            XmlElement PEEn = (XmlElement)Pnode;

            foreach (XmlNode item in PEEn.ChildNodes)
            {
                if (item.ChildNodes[0].InnerText == NodeInnerText)
                {
                    item.InnerXml = UpdateValue;
                }
            }
        }

        /// <summary>
        /// 更改xml属性
        /// </summary>
        /// <param name="Node">更改属性节点</param>
        /// <param name="AttributeName">更改属性名称</param>
        /// <param name="UpdateValue">更改属性值</param>
        public void UpdateAttribute(string Node, string AttributeName, string UpdateValue)
        {
            XmlNode xmlnode = XmlDoc.SelectSingleNode(Node);
            // Sets every attribute with the given name; a name not present leaves the node
            // unchanged and nothing is added.
            foreach (XmlAttribute item in xmlnode.Attributes)
            {
                if (item.Name == AttributeName)
                {
                    item.Value = UpdateValue;
                }
            }
        }

        /// <summary>
        /// 更改指定node的属性值
        /// </summary>
        /// <param name="Node">指定Node</param>
        /// <param name="AttributeName">属性名</param>
        /// <param name="UpdateValue">属性值</param>
        public void UpdateAttribute(XmlNode Node, string AttributeName, string UpdateValue)
        {
            // Only an attribute already present is changed; nodes without an attribute collection,
            // such as text nodes, and missing names are a silent no-op.
            if (Node.Attributes != null && Node.Attributes[AttributeName] != null)
            {
                Node.Attributes[AttributeName].Value = UpdateValue;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// 删除相应子节点
        /// </summary>
        /// <param name="PNode">指定父节点</param>
        /// <param name="NodeID">指定子节点</param>
        public void DeleteChildNode(string PNode, string NodeID)
        {
            XmlNode Pnode = XmlDoc.SelectSingleNode(PNode);
            XmlElement PEEn = (XmlElement)Pnode;
            // Uses the same first-child text match as UpdateNode, removing each matching child
            // from the parent.
            foreach (XmlNode item in PEEn.ChildNodes)
            {
                if (item.ChildNodes[0].InnerText == NodeID)
                {
                    Pnode.RemoveChild(item);
                }
            }
        }

        /// <summary>
        /// 删除所有子节点
        /// </summary>
        /// <param name="PNode">删除所有子节点的父节点</param>
        public void DeleteALLChildNode(string PNode)
        {
            XmlNode Pnode = XmlDoc.SelectSingleNode(PNode);
            XmlElement PEEn = (XmlElement)Pnode;
            XmlNodeList xmlnode = PEEn.ChildNodes;
            // RemoveAll on an element drops its attributes as well as all its children, so the
            // parent's own attributes are lost too.
            Pnode.RemoveAll();
        }

        /// <summary>
        /// 删除节点或者节点属性
        /// </summary>
        /// <param name="PNode">要删除属性或者节点的父节点</param>
        /// <param name="Attribute">要删除的属性名，为空时删除节点</param>
        private void Delete(string PNode, string Attribute)
        {
            XmlNode Pnode = XmlDoc.SelectSingleNode(PNode);

            XmlElement PEEn = (XmlElement)Pnode;

            // An empty Attribute removes the matched node and its whole subtree from its parent;
            // otherwise only the named attribute of the matched element is removed.
            if (Attribute.Equals(string.Empty))
                Pnode.ParentNode.RemoveChild(Pnode);//删除整个节点（及其子节点）
            else
                PEEn.RemoveAttribute(Attribute);//删除节点属性
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="DeleteNode">要删除的节点名称 “configuration/test/test”,请保证删除对象是唯一的</param>
        public void DeleteNode(string DeleteNode)
        {
            // Other nodes matching the same path stay in place, since only the first match is
            // looked up.
            Delete(DeleteNode, string.Empty);
        }

        /// <summary>
        /// 删除属性
        /// </summary>
        /// <param name="Node">要删除属性名称</param>
        /// <param name="AttributeName">此属性的名称</param>
        public void DeleteAttribute(string Node, string AttributeName)
        {
            Delete(Node, AttributeName);
        }
        #endregion
    }


}
