using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Utility.Enums;

namespace Utility
{
    /// <summary>
    /// Helpers shared by the agent's parts: unit conversion, the program data folder and the
    /// personal certificate stores.
    /// </summary>
    public static class UtilityClass
    {
        /// <summary>
        /// Converts a value in the given unit to bytes, 1024-based, so 1.5 MB is 1 572 864 bytes.
        /// </summary>
        public static long ConvertToBytes(double value, DataUnit unit)
        {
            return (long)(value * Math.Pow(1024, (int)unit));
        }

        /// <summary>
        /// Returns the agent's folder under the common application data folder, created when
        /// missing.
        /// </summary>
        public static string GetProgramDataFolder()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "NixService");
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Adds a Base64 PFX to the personal store of the location; a bad Base64 string or wrong
        /// password throws before the store is opened.
        /// </summary>
        public static void InstallCertificate(string base64Pfx, string password, StoreLocation storeLocation)
        {
            X509KeyStorageFlags keyStorage = storeLocation == StoreLocation.LocalMachine ? X509KeyStorageFlags.MachineKeySet : X509KeyStorageFlags.UserKeySet;
            X509Certificate2 certificate = new X509Certificate2(Convert.FromBase64String(base64Pfx), password, keyStorage | X509KeyStorageFlags.PersistKeySet);
            X509Store store = new X509Store(StoreName.My, storeLocation);
            try
            {
                store.Open(OpenFlags.ReadWrite);
                store.Add(certificate);
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// Removes every certificate with that serial number from the personal store of the
        /// location.
        /// </summary>
        public static void DeleteCertificate(string serialNumber, StoreLocation storeLocation)
        {
            X509Store store = new X509Store(StoreName.My, storeLocation);
            try
            {
                store.Open(OpenFlags.ReadWrite);
                foreach (X509Certificate2 certificate in store.Certificates.Find(X509FindType.FindBySerialNumber, serialNumber, false))
                {
                    store.Remove(certificate);
                }
            }
            finally
            {
                store.Close();
            }
        }
    }
}
