/*
 * Keeps one shared XML settings document loaded from AppSite.Xml next to the executable, or from a
 * built-in default with a single empty SystemName entry when that file is absent. Settings are
 * child elements of the root whose first attribute is the key and second the value, and lookups
 * compare the key case-insensitively. Reads and writes act only on the in-memory document until
 * Save writes it back to the same path. Language names the stored language, and Languages uses
 * that value as an element name to list its entries.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ConfigManager
{
    public class AppSite
    {
        /// <summary>
        /// 单例类
        /// </summary>
        private static AppSite _instance = null;
        /// <summary>
        /// Created lazily on first access; the constructor also assigns itself here, so any later
        /// new AppSite() replaces the shared instance.
        /// </summary>
        public static AppSite Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AppSite();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 默认载入一次
        /// </summary>
        public void Load()
        {
            // A non-null document means loading already happened, so a second call keeps the
            // in-memory edits instead of re-reading the file.
            if (_doc != null)
                return;

            _doc = new XmlDocument();
            _filePath = Path.GetDirectoryName(Application.ExecutablePath) + @"\AppSite.Xml";
            if (File.Exists(_filePath))
                _doc.Load(_filePath);
            else
            {
                // The default document lives only in memory; nothing is written to disk until Save
                // is called.
                string df = "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>";

                df += "<add name=\"SystemName\" value=\"\"/>";

                df += "</root>";

                _doc.LoadXml(df);
            }
        }

        /// <summary>
        /// Null until Load runs; every other method dereferences it without a check.
        /// </summary>
        XmlDocument _doc = null;
        /// <summary>
        /// Set by Load and reused by Save, so saving writes back to the file that was read.
        /// </summary>
        string _filePath = "";

        public AppSite()
        {
            _instance = this;
            Load();
        }

        /// <summary>
        /// For each root child whose element name matches rootName ignoring case, joins the first
        /// and second attribute values of every grandchild that has exactly two attributes, e.g.
        /// &lt;en&gt;&lt;item k="a" v="b"/&gt;&lt;/en&gt; with "EN" yields "a_b".
        /// </summary>
        public List<string> GetNodeListValueByName(string rootName)
        {
            XmlElement root = _doc.DocumentElement;
            List<string> lst = new List<string>();
            if (root == null)
                return lst;

            XmlNodeList childList = root.ChildNodes;
            if (childList == null || childList.Count <= 0)
                return lst;

            for (int i = 0; i < childList.Count; i++)
            {
                if (childList[i] == null || childList[i].Name.ToLower() != rootName.ToLower())
                    continue;

                XmlNode node = root.ChildNodes[i];
                XmlNodeList childList2 = node.ChildNodes;
                for (int j = 0; j < childList2.Count; j++)
                {
                    if (childList2[j].Attributes == null || childList2[j].Attributes.Count != 2)
                        continue;

                    string val = childList2[j].Attributes[0].Value + "_" + childList2[j].Attributes[1].Value;
                    lst.Add(val);
                }
            }
            return lst;
        }

        /// <summary>
        /// 根据节点名称获取节点值
        /// </summary>
        public string GetNodeValueByName(string nodeName)
        {
            XmlElement root = _doc.DocumentElement;
            if (root == null)
                return string.Empty;

            XmlNodeList childList = root.ChildNodes;
            if (childList == null || childList.Count == 0)
                return string.Empty;

            for (int i = 0; i < childList.Count; i++)
            {
                // Matching goes by attribute position, not attribute name, and the first match
                // wins; elements with other attribute counts are skipped.
                if (childList[i].Attributes != null && childList[i].Attributes.Count == 2 && childList[i].Attributes[0].Value.ToLower() == nodeName.ToLower())
                {
                    return childList[i].Attributes[1].Value;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 根据节点名称设置节点值
        /// </summary>
        public void SetNodeValue(string nodeName, string nodeValue)
        {
            XmlElement root = _doc.DocumentElement;
            if (root != null)
            {
                XmlNodeList childList = root.ChildNodes;
                bool existIt = false;
                if (childList != null && childList.Count != 0)
                {
                    for (int i = 0; i < childList.Count; i++)
                    {
                        if (childList[i].Attributes != null && childList[i].Attributes.Count == 2 && childList[i].Attributes[0].Value.ToLower() == nodeName.ToLower())
                        {
                            childList[i].Attributes[1].Value = nodeValue;
                            existIt = true;
                            break;
                        }
                    }
                }

                // No matching entry, or an empty root, appends a new add element with name and
                // value attributes; a missing root leaves the document unchanged.
                if (!existIt)
                {
                    XmlNode node = _doc.CreateNode(XmlNodeType.Element, "add", "");
                    XmlAttribute attri = _doc.CreateAttribute("name");
                    attri.Value = nodeName;
                    node.Attributes.Append(attri);
                    attri = _doc.CreateAttribute("value");
                    attri.Value = nodeValue;
                    node.Attributes.Append(attri);

                    root.AppendChild(node);
                }
            }
        }

        public void Save()
        {
            _doc.Save(_filePath);
        }

        /// <summary>
        /// 语言字符
        /// </summary>
        public List<string> Languages
        {
            get
            {
                // The current language value picks the element, e.g. a stored " EN" becomes "en"
                // and lists that element's children.
                return GetNodeListValueByName(Language);
            }
        }

        public string Language
        {
            get
            {
                // Returns an empty string when no Language entry exists.
                string val = GetNodeValueByName("Language").Trim().ToLower();
                return val;
            }
            set
            {
                // Stored exactly as given, while the getter trims and lowercases it.
                SetNodeValue("Language", value);
            }
        }

    }
}
