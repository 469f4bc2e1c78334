using System.IO;

namespace SELDANOR.Tests
{
    /// <summary>
    /// Opens documents, written in the editor stand-in's file format, in a new stand-in application.
    /// </summary>
    internal static class StandIn
    {
        public const string OnePage = "seldanor-document 1\npage id=1 name=\"P1\" width=210 height=297\n  layer name=\"L1\"\n";

        public static Corel.Interop.CorelDRAW.Application Open(string document, int copies = 1)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, document);
            var app = new Corel.Interop.CorelDRAW.Application();
            for (int i = 0; i < copies; i++)
                app.OpenDocument(path);
            File.Delete(path);
            return app;
        }
    }
}
