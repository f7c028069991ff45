/*
 * Supplies help topics from the XML file KontextHilfe.xml in the data directory; the file is
 * loaded on the first lookup and kept afterwards.
 */
using System.ComponentModel;
using System.IO;
using System.Xml;

namespace  Alviro.Common.Controls.HelpForm {
    public class FinanzHelpTextSource : Component, IHelpTextSource {
        private XmlDocument helpDoc;
        private IContainer components;

        public FinanzHelpTextSource() {
            InitializeComponent();
        }

        public FinanzHelpTextSource(IContainer container) {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Explicit interface member, so callers reach it only through IHelpTextSource. It takes
        /// the first root/hilfe element whose key attribute equals the key by exact, case-sensitive
        /// comparison. That element must have a caption attribute, and its whole text content
        /// becomes the body. With no match, the new topic is returned unchanged.
        /// </summary>
        HelpTopic IHelpTextSource.GetHelpTopicByKey(string key) {
            var result = new HelpTopic();
            if (helpDoc == null) {
                initHelpDoc();
            }
            XmlNode hilfeNode = null;
            XmlNodeList hilfeNodeList = helpDoc.SelectNodes("root/hilfe");
            if( hilfeNodeList != null ) {
                foreach (XmlNode node in hilfeNodeList) {
                    XmlAttribute keyAttribute = node.Attributes["key"];
                    if (keyAttribute != null && keyAttribute.Value == key) {
                        hilfeNode = node;
                        break;
                    }
                }
            }
            if( hilfeNode != null ) {
                result.Caption = hilfeNode.Attributes["caption"].InnerText;
                result.Body = hilfeNode.InnerText;
            }

            return result;
        }

        private void initHelpDoc() {
            // helpDoc is set before Load, so if loading throws, later lookups search an empty
            // document and return default topics. A null XmlResolver stops external resources from
            // being resolved.
            helpDoc = new XmlDocument();
            helpDoc.XmlResolver = null;
            helpDoc.Load(Path.Combine(AlviroFileSystemSchema.DataDirectory, "KontextHilfe.xml"));
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
        }
    }
}
