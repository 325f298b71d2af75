using System;
using IKVM.Attributes;
using javax.xml.parsers;
using org.w3c.dom;
using System.Runtime.CompilerServices;
using java.util;

namespace SmtApiResponseParser
{
    /// <summary>
    /// Turns an XML API response into a java.util.ArrayList of ApiNode, Sensor or Reading objects.
    /// The response type chooses which element tag is collected.
    /// </summary>
    public class ApiResponseParser
    {
        [LineNumberTable(24), MethodImpl(MethodImplOptions.NoInlining)]
        public ApiResponseParser()
        {
        }

        [LineNumberTable(new byte[]
        {
            159, 170, 98, 198, 135, 124, 104, 104, 106, 104,
            106, 159, 5, 127, 14, 127, 0, 98, 155, 100,
            135
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ArrayList parse(string apiResponse, ApiResponses.responseTypes responseType)
        {
            // result stays null unless a NODES, SENSORS or SENSORDATA document parses. Callers
            // read null as "nothing parsed", which differs from an empty list.
            ArrayList result = null;
            DocumentBuilderFactory documentBuilderFactory = DocumentBuilderFactory.newInstance();
            try
            {
                // These settings stop a response from pulling in external entities, external DTDs
                // or XIncludes, so the parser reads no local file or URL on its behalf. They must
                // be set before newDocumentBuilder, which takes the factory's settings as they are
                // then. ExternalEntityFileIsNotRead relies on them.
                documentBuilderFactory.setFeature("http://xml.org/sax/features/external-general-entities", false);
                documentBuilderFactory.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
                documentBuilderFactory.setFeature("http://apache.org/xml/features/nonvalidating/load-external-dtd", false);
                documentBuilderFactory.setXIncludeAware(false);
                documentBuilderFactory.setExpandEntityReferences(false);
                DocumentBuilder documentBuilder = documentBuilderFactory.newDocumentBuilder();
                try
                {
                    // The response string is handed to the parser as UTF-8 bytes.
                    Document document = documentBuilder.parse(new org.xml.sax.InputSource(new java.io.ByteArrayInputStream(java.lang.String.instancehelper_getBytes(apiResponse, "utf-8"))));
                    // Each constant is a single shared instance, so == compares identity. LOGIN
                    // and LOGOUT match no branch and leave result null.
                    if (responseType == ApiResponses.responseTypes.NODES)
                    {
                        result = parseNodes(document);
                    }
                    else if (responseType == ApiResponses.responseTypes.SENSORS)
                    {
                        result = parseSensors(document);
                    }
                    else if (responseType == ApiResponses.responseTypes.SENSORDATA)
                    {
                        result = parseReadings(document);
                    }
                }
                catch (org.xml.sax.SAXException e)
                {
                    e.printStackTrace();
                }
                catch (java.io.IOException e)
                {
                    e.printStackTrace();
                }
            }
            catch (ParserConfigurationException e)
            {
                e.printStackTrace();
            }
            return result;
        }

        /// <summary>
        /// getElementsByTagName searches every depth in document order, so a "node" element nested
        /// anywhere is collected, in the order it appears.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            5, 134, 108, 100, 104, 105, 104, 116, 233, 59, 237, 72
        }), MethodImpl(MethodImplOptions.NoInlining)]
        private ArrayList parseNodes(Document document)
        {
            ArrayList nodes = new ArrayList();
            NodeList elementsByTagName = document.getElementsByTagName("node");
            for (int i = 0; i < elementsByTagName.getLength(); i++)
            {
                Node item = elementsByTagName.item(i);
                if (item.getNodeType() == Node.__Fields.ELEMENT_NODE)
                {
                    Element element = (Element)item;
                    nodes.add(parseElement(element, "node"));
                }
            }
            return nodes;
        }

        /// <summary>
        /// Collects every "sensor" element at any depth, in document order.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            20, 134, 108, 100, 104, 105, 104, 116, 233, 59, 237, 72
        }), MethodImpl(MethodImplOptions.NoInlining)]
        private ArrayList parseSensors(Document document)
        {
            ArrayList sensors = new ArrayList();
            NodeList elementsByTagName = document.getElementsByTagName("sensor");
            for (int i = 0; i < elementsByTagName.getLength(); i++)
            {
                Node item = elementsByTagName.item(i);
                if (item.getNodeType() == Node.__Fields.ELEMENT_NODE)
                {
                    Element element = (Element)item;
                    sensors.add(parseElement(element, "sensor"));
                }
            }
            return sensors;
        }

        /// <summary>
        /// Collects every "reading" element at any depth, in document order.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            35, 134, 108, 100, 104, 105, 104, 116, 233, 59, 237, 72
        }), MethodImpl(MethodImplOptions.NoInlining)]
        private ArrayList parseReadings(Document document)
        {
            ArrayList readings = new ArrayList();
            NodeList elementsByTagName = document.getElementsByTagName("reading");
            for (int i = 0; i < elementsByTagName.getLength(); i++)
            {
                Node item = elementsByTagName.item(i);
                if (item.getNodeType() == Node.__Fields.ELEMENT_NODE)
                {
                    Element element = (Element)item;
                    readings.add(parseElement(element, "reading"));
                }
            }
            return readings;
        }

        /// <summary>
        /// Each field is the text of the first descendant with that tag. getTextContent joins all
        /// nested text, so &lt;name&gt;Ro&lt;b&gt;of&lt;/b&gt;&lt;/name&gt; gives "Roof". A missing
        /// tag makes item(0) null, and the getTextContent call on it throws; parse does not catch
        /// that.
        /// </summary>
        [LineNumberTable(new byte[]
        {
            50, 104, 119, 119, 119, 105, 98, 107, 119, 119, 119,
            120, 120, 110, 99, 107, 119, 119, 119, 120, 120,
            110, 131
        }), MethodImpl(MethodImplOptions.NoInlining)]
        private object parseElement(Element element, string elementType)
        {
            // C# == on strings compares their characters, not references.
            if (elementType == "node")
            {
                string nodeID = element.getElementsByTagName("nodeID").item(0).getTextContent();
                string phyID = element.getElementsByTagName("phyID").item(0).getTextContent();
                string name = element.getElementsByTagName("name").item(0).getTextContent();
                return new ApiResponses.ApiNode(nodeID, phyID, name);
            }
            if (elementType == "sensor")
            {
                string sensorID = element.getElementsByTagName("sensorID").item(0).getTextContent();
                // A sensor's name is read from its "name" child, not from a "sensorName" tag.
                string sensorName = element.getElementsByTagName("name").item(0).getTextContent();
                string input = element.getElementsByTagName("input").item(0).getTextContent();
                string sensorTypeID = element.getElementsByTagName("sensorTypeID").item(0).getTextContent();
                string sensorTypeName = element.getElementsByTagName("sensorTypeName").item(0).getTextContent();
                return new ApiResponses.Sensor(sensorID, sensorName, input, sensorTypeID, sensorTypeName);
            }
            if (elementType == "reading")
            {
                string dataID = element.getElementsByTagName("dataID").item(0).getTextContent();
                string readingSensorID = element.getElementsByTagName("sensorID").item(0).getTextContent();
                string raw = element.getElementsByTagName("raw").item(0).getTextContent();
                string timestamp = element.getElementsByTagName("timestamp").item(0).getTextContent();
                string engUnit = element.getElementsByTagName("engUnit").item(0).getTextContent();
                return new ApiResponses.Reading(dataID, readingSensorID, raw, timestamp, engUnit);
            }
            // Only reached for a type other than the three above. The three callers never pass
            // one.
            return null;
        }
    }
}
