using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Xunit;
using static SQLiteUtility.DBUtility;

// The parts share one database, one policy file, the certificate stores and the agent's identity.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NixService.Tests
{
    internal static class TestSupport
    {
        internal static List<string> Column(string sql, string[] columns, string[] values)
        {
            return (List<string>)ExecuteQuery(sql, columns, values, reader =>
            {
                var found = new List<string>();
                while (reader.Read())
                {
                    found.Add(reader.GetValue(0).ToString());
                }
                return found;
            });
        }

        internal static string Pfx(string name)
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name + ".pfx.b64"));
        }

        internal static string Serial(string pfx)
        {
            return new X509Certificate2(Convert.FromBase64String(pfx), "test").SerialNumber;
        }

        internal static bool InStore(string serial, StoreLocation location)
        {
            var store = new X509Store(StoreName.My, location);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                return store.Certificates.Find(X509FindType.FindBySerialNumber, serial, false).Count > 0;
            }
            finally
            {
                store.Close();
            }
        }
    }
}
