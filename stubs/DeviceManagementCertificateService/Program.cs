// Stand-in for the user-session certificate helper: the agent runs it to reach the current
// user's personal store.
//   addCert <base64 pfx> <password>        adds the certificate
//   deleteCert <serials joined by commas>  removes those certificates
using System;
using System.Security.Cryptography.X509Certificates;
using Utility;

namespace DeviceManagementCertificateService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                if (args.Length >= 3 && args[0] == "addCert")
                {
                    UtilityClass.InstallCertificate(args[1], args[2], StoreLocation.CurrentUser);
                    return 0;
                }

                if (args.Length >= 2 && args[0] == "deleteCert")
                {
                    foreach (string serial in args[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        UtilityClass.DeleteCertificate(serial, StoreLocation.CurrentUser);
                    }

                    return 0;
                }

                Console.Error.WriteLine("usage: addCert <base64 pfx> <password> | deleteCert <serials>");
                return 2;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
