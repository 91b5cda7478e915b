/*
 * Keeps one XmlDocument for the file named by xmlFileName. Its lookups and edits use XPath built
 * as "//" plus the caller's text, so each call acts on the first matching node anywhere in the
 * document. The string constructor makes sure the file exists with a root element, but only
 * OpenXML loads it into memory, so OpenXML must run before any lookup. AddParentNode, AddChildNode
 * and AddAttribute save to xmlFileName at once, while the Set and Delete methods change only
 * memory until SaveXmlDocument is called.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace Frm
{
    class ClsXmlFiles
    {
        /// <summary>
        /// With no resolver, Load does not fetch external DTDs or entities referenced by the file.
        /// </summary>
        private XmlDocument xmlDoc = new XmlDocument() { XmlResolver = null };
        public string xmlFileName;

        /// <summary>
        /// Only changes the target name; nothing is reloaded until OpenXML runs again.
        /// </summary>
        public string FilePath
        {
            set { xmlFileName = value; }
        }

        /// <summary>
        /// 判断xml文件是否有根节点
        /// </summary>
        /// <returns></returns>
        private bool checkRoot()
        {
            try
            {
                // A document that was never loaded, or loaded without a root, has no
                // DocumentElement; this result sends the constructor to rebuild the file.
                if (xmlDoc.DocumentElement == null)
                { return false; }
                else
                { return true; }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 初始化xml文件
        /// </summary>
        /// <param name="fileName"></param>
        public ClsXmlFiles()
        { }
        public ClsXmlFiles(string fileName)
        {
            this.xmlFileName = fileName;
            // An existing file that leaves no root element after OpenXML is overwritten with a
            // fresh skeleton. The skeleton is written to disk only, so the in-memory document
            // stays empty until OpenXML is called.
            if (File.Exists(xmlFileName))
            {
                OpenXML();
                if (!checkRoot())
                {
                    CreatXmlDocument(this.xmlFileName);
                }
            }
            else
            {
                CreatXmlDocument(this.xmlFileName);
            }
            CloseXML();
        }

        /// <summary>
        /// 这个方法可在main或Form load中加载后调用
        /// </summary>
        /// <returns></returns>
        public bool OpenXML()
        {
            try
            {
                // Any load failure is swallowed and reported as false.
                xmlDoc.Load(xmlFileName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void CloseXML()
        {
            //如果使用了文件流，要关闭 
        }
        /// <summary>
        /// 创建xml文件,文件名最前面要加相对路径，"//"很重要
        /// </summary>
        /// <param name="strFileName"></param>
        private void CreatXmlDocument(string FileName)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "GB2312", null);
            doc.AppendChild(dec);
            // The root element takes the file name without its extension, so "cfg/Sett.xml" gives
            // an element named Sett. A name that is not a valid XML name makes CreateElement
            // throw.
            XmlElement xmlE = doc.CreateElement(Path.GetFileNameWithoutExtension(FileName));
            doc.AppendChild(xmlE);
            xmlE.SetAttribute("Version", "1.00.00");//在官方手册上看了很久也没找到，原来在SetAttribute方法不是添加，而是设置属性
            try
            {
                // On an IOException the message is shown and the save is retried once; a second
                // failure is only shown, and other exception types propagate.
                doc.Save(FileName);
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show(ex.Message);
                try
                {
                    doc.Save(FileName);
                }
                catch (System.IO.IOException ex2)
                { MessageBox.Show(ex2.Message); }
            }
        }
        /// <summary>
        /// 通过节点名称判断是否存在节点
        /// </summary>
        /// <param name="strNode"></param>
        /// <returns></returns>
        public bool Check(string strNode)
        {
            // The name is spliced into XPath, so it may be a path such as "table/row"; malformed
            // text makes SelectSingleNode throw rather than return false.
            if (xmlDoc.SelectSingleNode("//" + strNode) == null)
            {
                return false;
            }
            else
            { return true; }
        }

        /// <summary>
        /// 通过XML节点的名字得倒该节点的属性
        /// </summary>
        /// <param name="strNode">节点的名字</param>
        /// <param name="strAttribute">节点的属性</param>
        /// <returns></returns>
        public string GetXmlNodeValue(string strNode, string strAttribute)
        {
            XmlNode node = xmlDoc.SelectSingleNode("//" + strNode);
            
            // A missing node, a missing attribute and an empty value all give string.Empty, so
            // callers cannot tell them apart.
            if (node == null || node.Attributes[strAttribute] == null || string.IsNullOrEmpty(node.Attributes[strAttribute].Value))
            {
                return string.Empty;
            }
            else
            {
                return node.Attributes[strAttribute].Value;
            }

        }

        /// <summary>
        /// 得到节点下所有属性
        /// </summary>
        /// <param name="strNode"></param>
        /// <returns></returns>
        public string[] GetAllXmlNodeValue(string strNode)
        {
            string[] str = null;
            try
            {
                // A missing node raises NullReferenceException, which the XmlException handler
                // does not catch. Values come back in the node's attribute order.
                XmlAttributeCollection xa = xmlDoc.SelectSingleNode("//" + strNode).Attributes;
                str = new string[xa.Count];
                for (int i = 0; i < xa.Count; i++)
                {
                    str[i] = xa.Item(i).Value;
                }
            }
            catch (XmlException ex)
            {
                throw ex;
            }
            return str;
        }
        /// <summary>
        /// 通过xml节点的名字得到该节点的内容
        /// </summary>
        /// <param name="strNode">节点的名字</param>
        /// <returns></returns>
        public string GetXmlNodeValue(string strNode)
        {
            string returnValue = string.Empty;
            try
            {
                // InnerText joins the text of all descendants. A missing node throws
                // NullReferenceException past the handler instead of returning empty.
                returnValue = xmlDoc.SelectSingleNode("//" + strNode).InnerText;
            }
            catch (XmlException ex)
            {
                Console.WriteLine(ex.Message);
            }
            return returnValue;
        }
        /// <summary>
        /// 通过XMl节点名字更新XML节点的内容,路径以lsz\table\re_cd\text 的形式传入
        /// </summary>
        /// <param name="xmlNodePath">节点的名字</param>
        /// <param name="xmlNodeValue">要更新到节点的内容</param>
        public void SetXmlNodeValue(string xmlNodePath, string xmlNodeValue)
        {
            try
            {
               // Setting InnerText replaces every child of the target with one text node. The path
               // is used as XPath after "//", so its steps are separated by '/'.
               xmlDoc.SelectSingleNode("//" + xmlNodePath).InnerText=xmlNodeValue;
            }
            catch (XmlException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 通过XML节点名字刷新为节点的属性
        /// </summary>
        /// <param name="xmlNodePath"></param>
        /// <param name="xmlNodeAttribute">属性名字</param>
        /// <param name="xmlNodeAttributeValue">属性的值</param>
        public void SetXmlNodeValue(string xmlNodePath, string xmlNodeAttribute, string xmlNodeAttributeValue)
        {
            try
            {
                XmlAttributeCollection xac = xmlDoc.SelectSingleNode("//" + xmlNodePath).Attributes;
                // Only an existing attribute is changed, namely the first with that name; if none
                // matches, nothing happens and nothing is added.
                for (int i = 0; i < xac.Count; i++)
                {
                    if (xac.Item(i).Name == xmlNodeAttribute)
                    {
                        xac.Item(i).Value = xmlNodeAttributeValue;
                        break;
                    }
                }
            }
            catch (XmlException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 得到根节点
        /// </summary>
        /// <returns></returns>
        public XmlNode GetXmlRoot()
        {
            return this.xmlDoc.DocumentElement;
        }

        /// <summary>
        /// 添加XML根节点
        /// </summary>
        /// <param name="parentNode">父节点</param>
        public void AddParentNode(string parentNode)
        {
            XmlNode root = GetXmlRoot();
            XmlNode xn = this.xmlDoc.CreateElement(parentNode);
            root.AppendChild(xn);
            // Throws if no root is loaded; otherwise the whole document is written to xmlFileName
            // immediately.
            this.xmlDoc.Save(this.xmlFileName);
        }

        /// <summary>
        /// 添加XML子节点
        /// </summary>
        /// <param name="parentNodePath">父节点</param>
        /// <param name="childNodePath">子节点</param>
        public void AddChildNode(string parentNodePath, string childNodePath)
        {
            XmlNode pNode = xmlDoc.SelectSingleNode("//" + parentNodePath);
            XmlNode xn = this.xmlDoc.CreateElement(childNodePath);
            // Appends under the first match of the parent path; a missing parent throws
            // NullReferenceException before anything is saved.
            pNode.AppendChild(xn);
            this.xmlDoc.Save(this.xmlFileName);
        }

        /// <summary>
        /// 在指定节点增加属性
        /// </summary>
        /// <param name="NodePath">指定节点</param>
        /// <param name="NodeAttribute">指定属性</param>
        public void AddAttribute(string NodePath, string NodeAttribute)
        {
            // The new attribute has an empty value; the three-argument SetXmlNodeValue can fill it
            // afterwards.
            XmlAttribute xa = xmlDoc.CreateAttribute(NodeAttribute);
            xmlDoc.SelectSingleNode("//" + NodePath).Attributes.Append(xa);
            this.xmlDoc.Save(this.xmlFileName);
        }

        /// <summary>
        /// 在指定的节点中删除属性（通过指定属性的名称和值查询删除）
        /// </summary>
        /// <param name="NodePath">指定节点</param>
        /// <param name="NodeAttribute">属性名称</param>
        /// <param name="NodeAttribute">属性值</param>
        public void DeleteAttribute(string NodePath, string NodeAttribute, string NodeAttributeValue)
        {

            XmlNode newNode = xmlDoc.SelectSingleNode("//" + NodePath);
            // Only direct element children of the matched node are scanned, and the node's own
            // attributes are untouched. Each child whose attribute equals the given value loses
            // that attribute.
            foreach (XmlElement xe in newNode.SelectNodes("*"))
            {
                if (xe.GetAttribute(NodeAttribute) == NodeAttributeValue)
                {
                    xe.RemoveAttribute(NodeAttribute);
                }
            }
        }

        /// <summary>
        /// 删除指定的XML节点
        /// </summary>
        /// <param name="tempXmlNode">要删除节点的名称</param>
        /// <returns></returns>
        public void DeleteXmlNode(string tempXmlNode)
        {
            XmlNode node = xmlDoc.SelectSingleNode("//" + tempXmlNode);
            // Removes the first match from its parent; an unmatched name throws
            // NullReferenceException.
            node.ParentNode.RemoveChild(node);
        }
        /// <summary>
        /// 保存XML文档
        /// </summary>
        public void SaveXmlDocument()
        {
            try
            {
                xmlDoc.Save(xmlFileName);
            }
            catch (XmlException ex)
            {
                throw ex;
            }
        }
        /// <summary>
        ///另存为XML文档 
        /// </summary>
        /// <param name="tempXMLFilePath"></param>
        public void SaveXmlDocument(string tempXMLFilePath)
        {
            try
            {
                // Writes a copy to another path. xmlFileName is unchanged, so later Add calls
                // still save to the original file.
                xmlDoc.Save(tempXMLFilePath);
            }
            catch (XmlException ex)
            {
                throw ex;
            }
        }
    }
}
