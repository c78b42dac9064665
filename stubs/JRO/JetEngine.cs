// Stand-in for the Jet engine's COM class JRO.JetEngine, which is not to be had off Windows.
// It writes the destination as a plain copy of the source: no page compaction, and no check of
// the database password, as for a database that has none. Like the engine, it fails when the
// source is missing or the destination already exists.
using System.Data.Common;
using System.IO;
using System.Runtime.InteropServices;

namespace JRO
{
    [ComVisible(true)]
    [ProgId("JRO.JetEngine")]
    public class JetEngine
    {
        public void CompactDatabase(string SourceConnection, string DestConnection)
        {
            File.Copy(DataSource(SourceConnection), DataSource(DestConnection));
        }

        private static string DataSource(string connection)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connection };
            return (string)builder["Data Source"];
        }
    }
}
