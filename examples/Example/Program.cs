/*
 * Example: prints the spans of an STL model, then reads a settings file, or writes the current
 * settings there when it does not exist yet.
 *   dotnet run --project examples/Example -- MODEL.stl SETTINGS.xml
 */
using System;
using System.IO;
using Melvidor.Data;
using Slicing;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Example MODEL.stl SETTINGS.xml");
                return 2;
            }

            DimensionCalculator model = new DimensionCalculator(args[0]);
            Console.WriteLine("MaxDimension: " + model.MaxDimension);
            Console.WriteLine("MaxPlanarDimension: " + model.MaxPlanarDimension);

            Xml xml = new Xml();
            if (File.Exists(args[1]))
            {
                xml.readXml(args[1]);
                Console.WriteLine("Slice thickness: " + new sConfiguration().Slicing.SLICE_THICKNESS);
            }
            else
            {
                xml.writeXml(args[1]);
                Console.WriteLine("Wrote the current settings to " + args[1]);
            }
            return 0;
        }
    }
}
