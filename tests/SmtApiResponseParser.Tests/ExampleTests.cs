/*
 * Runs Program.Main end to end. The XML goes into a temporary file whose path is passed as the
 * second argument, and standard output is captured and compared exactly, line ending included.
 */
using System;
using System.IO;
using SmtApiResponseParser.Example;
using Xunit;

namespace SmtApiResponseParser.Tests
{
    public class ExampleTests
    {
        private static string Run(string type, string xml)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, xml);
            TextWriter output = Console.Out;
            StringWriter captured = new StringWriter();
            Console.SetOut(captured);
            try
            {
                Program.Main(new[] { type, file });
            }
            finally
            {
                // Restoring Console.Out and deleting the file in finally still happens when Main
                // throws.
                Console.SetOut(output);
                File.Delete(file);
            }
            return captured.ToString();
        }

        [Fact]
        public void PrintsEachParsedItemOrThatNothingWasParsed()
        {
            Assert.Equal("ApiNode nodeID=1 phyID=a1 name=Roof" + Environment.NewLine,
                Run("NODES", "<nodes><node><nodeID>1</nodeID><phyID>a1</phyID><name>Roof</name></node></nodes>"));
            // Only standard output is captured, so the error trace for this malformed XML does not
            // reach the compared text.
            Assert.Equal("Nothing was parsed." + Environment.NewLine, Run("NODES", "<nodes><node></nodes>"));
        }
    }
}
