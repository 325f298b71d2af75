// Stands in for IKVM's runtime and Java class library, which no registry here serves:
// the parts of javax.xml.parsers, org.xml.sax and org.w3c.dom that the library calls,
// handing the parsing on to System.Xml.
using System.Xml;

namespace javax.xml.parsers
{
    public class DocumentBuilderFactory
    {
        public static DocumentBuilderFactory newInstance()
        {
            return new DocumentBuilderFactory();
        }

        // The builder never loads an external DTD, entity or XInclude, which is all that
        // the library's settings ask of it.
        public virtual void setFeature(string name, bool value)
        {
        }

        public virtual void setXIncludeAware(bool state)
        {
        }

        public virtual void setExpandEntityReferences(bool expandEntityRef)
        {
        }

        public virtual DocumentBuilder newDocumentBuilder()
        {
            return new DocumentBuilder();
        }
    }

    public class DocumentBuilder
    {
        public virtual org.w3c.dom.Document parse(org.xml.sax.InputSource inputSource)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Parse;
            settings.XmlResolver = null;
            XmlDocument document = new XmlDocument();
            try
            {
                using (XmlReader reader = XmlReader.Create(inputSource.byteStream, settings))
                {
                    document.Load(reader);
                }
            }
            catch (XmlException e)
            {
                throw new org.xml.sax.SAXException(e.Message);
            }
            return new org.w3c.dom.Document(document);
        }
    }

    public class ParserConfigurationException : java.lang.Exception
    {
    }
}

namespace org.xml.sax
{
    public class InputSource
    {
        internal readonly System.IO.Stream byteStream;

        public InputSource(System.IO.Stream byteStream)
        {
            this.byteStream = byteStream;
        }
    }

    public class SAXException : java.lang.Exception
    {
        public SAXException(string message) : base(message)
        {
        }
    }
}

namespace org.w3c.dom
{
    public class Node
    {
        internal readonly XmlNode node;

        internal Node(XmlNode node)
        {
            this.node = node;
        }

        public static class __Fields
        {
            public const short ELEMENT_NODE = 1;
        }

        // System.Xml numbers its node types as the DOM does.
        public virtual short getNodeType()
        {
            return (short)node.NodeType;
        }

        /// <summary>
        /// For the Document itself this returns its text, whereas DOM's getTextContent returns null
        /// there.
        /// </summary>
        public virtual string getTextContent()
        {
            return node.InnerText;
        }
    }

    public class Document : Node
    {
        internal Document(XmlDocument document) : base(document)
        {
        }

        public virtual NodeList getElementsByTagName(string tagname)
        {
            return new NodeList(((XmlDocument)node).GetElementsByTagName(tagname));
        }
    }

    public class Element : Node
    {
        internal Element(XmlElement element) : base(element)
        {
        }

        public virtual NodeList getElementsByTagName(string name)
        {
            return new NodeList(((XmlElement)node).GetElementsByTagName(name));
        }
    }

    public class NodeList
    {
        private readonly XmlNodeList nodes;

        internal NodeList(XmlNodeList nodes)
        {
            this.nodes = nodes;
        }

        public virtual int getLength()
        {
            return nodes.Count;
        }

        // The list holds elements only; past its end there is no node.
        public virtual Node item(int index)
        {
            XmlNode node = nodes.Item(index);
            return node == null ? null : new Element((XmlElement)node);
        }
    }
}
