/*
 * Checks ApiResponseParser.parse on inline XML. Each data response type gives one object per
 * element, in document order, with its child texts copied as strings. Malformed XML gives null
 * plus a SAXException trace on standard error, and LOGIN and LOGOUT give null. The tests also
 * check that responseTypes acts as a Java enum and that an external entity's file is not read.
 */
using System;
using System.IO;
using java.util;
using SmtApiResponseParser;
using Xunit;

namespace SmtApiResponseParser.Tests
{
    public class ApiResponseParserTests
    {
        private static ArrayList Parse(string xml, ApiResponses.responseTypes type)
        {
            return new ApiResponseParser().parse(xml, type);
        }

        [Fact]
        public void NodesGivesOneApiNodePerNodeInDocumentOrder()
        {
            ArrayList nodes = Parse("<nodes><node><nodeID>1</nodeID><phyID>a1</phyID><name>Roof</name></node>"
                + "<node><nodeID>2</nodeID><phyID>b2</phyID><name>Cellar</name></node></nodes>", ApiResponses.responseTypes.NODES);
            Assert.Equal(2, nodes.size());
            ApiResponses.ApiNode first = (ApiResponses.ApiNode)nodes.get(0);
            ApiResponses.ApiNode second = (ApiResponses.ApiNode)nodes.get(1);
            Assert.Equal(new[] { "1", "a1", "Roof" }, new[] { first.nodeID, first.phyID, first.name });
            Assert.Equal(new[] { "2", "b2", "Cellar" }, new[] { second.nodeID, second.phyID, second.name });
        }

        [Fact]
        public void SensorsGivesOneSensorPerSensor()
        {
            // The child element is name, yet it fills sensorName; the other four children keep
            // their element names as field names.
            ArrayList sensors = Parse("<sensors><sensor><sensorID>7</sensorID><name>Temp</name><input>2</input>"
                + "<sensorTypeID>3</sensorTypeID><sensorTypeName>Thermo</sensorTypeName></sensor></sensors>", ApiResponses.responseTypes.SENSORS);
            Assert.Equal(1, sensors.size());
            ApiResponses.Sensor sensor = (ApiResponses.Sensor)sensors.get(0);
            Assert.Equal(new[] { "7", "Temp", "2", "3", "Thermo" },
                new[] { sensor.sensorID, sensor.sensorName, sensor.input, sensor.sensorTypeID, sensor.sensorTypeName });
        }

        [Fact]
        public void SensorDataGivesOneReadingPerReading()
        {
            ArrayList readings = Parse("<data><reading><dataID>90</dataID><sensorID>7</sensorID><raw>21.5</raw>"
                + "<timestamp>2026-01-02 03:04:05</timestamp><engUnit>C</engUnit></reading></data>", ApiResponses.responseTypes.SENSORDATA);
            Assert.Equal(1, readings.size());
            ApiResponses.Reading reading = (ApiResponses.Reading)readings.get(0);
            // Values stay the exact element text: 21.5 and the timestamp are not turned into a
            // number or a date.
            Assert.Equal(new[] { "90", "7", "21.5", "2026-01-02 03:04:05", "C" },
                new[] { reading.dataID, reading.sensorID, reading.raw, reading.timestamp, reading.engUnit });
        }

        [Fact]
        public void XmlThatIsNotWellFormedGivesNullAndATraceOnStandardError()
        {
            TextWriter error = Console.Error;
            StringWriter captured = new StringWriter();
            // Console.Error is redirected to capture the trace and restored in finally, so a
            // failing assertion does not leave later error output going into the StringWriter.
            Console.SetError(captured);
            try
            {
                // The node element is never closed, so the document is not well formed; the parser
                // returns null rather than letting the exception out.
                Assert.Null(Parse("<nodes><node></nodes>", ApiResponses.responseTypes.NODES));
            }
            finally
            {
                Console.SetError(error);
            }
            // The trace text carries the exception's full type name, which is what is matched
            // here.
            Assert.Contains("org.xml.sax.SAXException", captured.ToString());
        }

        [Fact]
        public void LoginAndLogoutParseNothing()
        {
            string xml = "<nodes><node><nodeID>1</nodeID><phyID>a1</phyID><name>Roof</name></node></nodes>";
            // The XML is a valid nodes response, so null here comes from the type alone.
            Assert.Null(Parse(xml, ApiResponses.responseTypes.LOGIN));
            Assert.Null(Parse(xml, ApiResponses.responseTypes.LOGOUT));
        }

        [Fact]
        public void ResponseTypesAreJavaStyleEnumConstants()
        {
            // values() lists the constants in declaration order, and each ToString gives the
            // constant's name.
            Assert.Equal(new[] { "LOGIN", "NODES", "SENSORS", "SENSORDATA", "LOGOUT" },
                Array.ConvertAll(ApiResponses.responseTypes.values(), type => type.ToString()));
            // Assert.Same shows that valueOf hands back the existing constant, not a new instance.
            Assert.Same(ApiResponses.responseTypes.SENSORS, ApiResponses.responseTypes.valueOf("SENSORS"));
            Assert.Throws<java.lang.IllegalArgumentException>(() => ApiResponses.responseTypes.valueOf("READINGS"));
        }

        [Fact]
        public void ExternalEntityFileIsNotRead()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "SECRET");
            try
            {
                // The entity points at the temp file by a file URI and the name element uses it,
                // so a resolved entity would put SECRET into name.
                ArrayList nodes = Parse("<!DOCTYPE nodes [<!ENTITY ext SYSTEM \"" + new Uri(file) + "\">]>"
                    + "<nodes><node><nodeID>1</nodeID><phyID>a1</phyID><name>&ext;</name></node></nodes>", ApiResponses.responseTypes.NODES);
                Assert.DoesNotContain("SECRET", ((ApiResponses.ApiNode)nodes.get(0)).name);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
