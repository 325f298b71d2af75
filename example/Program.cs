/*
 * Runs the parser from the command line: the first argument names a response type and the second
 * names a file whose text is parsed. Each recognised item prints one line of its fields, or a
 * single line says that nothing was parsed.
 */
using System;
using System.IO;
using java.util;

namespace SmtApiResponseParser.Example
{
    // Usage: dotnet run --project example -- TYPE FILE
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The name must match a constant exactly; an unknown one such as READINGS throws
            // java.lang.IllegalArgumentException before the file is read.
            ApiResponses.responseTypes type = ApiResponses.responseTypes.valueOf(args[0]);
            ArrayList items = new ApiResponseParser().parse(File.ReadAllText(args[1]), type);
            // Null comes back for XML that is not well formed, and for LOGIN or LOGOUT.
            if (items == null)
            {
                Console.WriteLine("Nothing was parsed.");
                return;
            }
            for (int i = 0; i < items.size(); i++)
            {
                object item = items.get(i);
                // Items of any other type print nothing.
                if (item is ApiResponses.ApiNode node)
                {
                    Console.WriteLine("ApiNode nodeID=" + node.nodeID + " phyID=" + node.phyID + " name=" + node.name);
                }
                else if (item is ApiResponses.Sensor sensor)
                {
                    Console.WriteLine("Sensor sensorID=" + sensor.sensorID + " sensorName=" + sensor.sensorName + " input=" + sensor.input
                        + " sensorTypeID=" + sensor.sensorTypeID + " sensorTypeName=" + sensor.sensorTypeName);
                }
                else if (item is ApiResponses.Reading reading)
                {
                    Console.WriteLine("Reading dataID=" + reading.dataID + " sensorID=" + reading.sensorID + " raw=" + reading.raw
                        + " timestamp=" + reading.timestamp + " engUnit=" + reading.engUnit);
                }
            }
        }
    }
}
