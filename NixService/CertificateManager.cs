using LoggerdotNET;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using Utility;
using Utility.Enums;
using Utility.Model;
using static SQLiteUtility.DBUtility;

/// <summary>
/// Removes certificates recorded for a profile type: current-user ones through the helper service,
/// machine ones directly from the store.
/// </summary>
public sealed class CertificateManager
{
    public static void ProcessCertificates(CertificateType certificateType, string[] whereColumns, string[] whereValues)
    {
        string selectQuery = GetSelectQuery(certificateType);
        if (!string.IsNullOrWhiteSpace(selectQuery))
        {
            // The query is built from the profile type; the where values must hold CustomerId and
            // DeviceId, in that order.
            List<CertificateModel> certificates = ExecuteQuery(selectQuery, whereColumns, whereValues, source => GetCertificateModels(source)) as List<CertificateModel>;

            if (certificates != null && certificates.Count > 0)
            {
                var currentUserCertificates = certificates.Where(x => x.StoreLocation.Equals(StoreLocation.CurrentUser.ToString()));
                // Except uses reference equality here, so every entry not in the current-user set
                // goes to the machine list.
                var machineCertificates = certificates.Except(currentUserCertificates).ToList();

                if (currentUserCertificates != null && currentUserCertificates.Count() > 0)
                {
                    // Current-user certificates go to the helper process as one comma-joined list
                    // of serial numbers.
                    CommandRunner.atx(string.Join(",", currentUserCertificates.Select(x => x.SerialNumber)), string.Empty, "DeviceManagementCertificateService.exe deleteCert");
                }

                if (machineCertificates != null && machineCertificates.Count() > 0)
                {
                    DeleteMachineCertificates(machineCertificates);

                    MarkCertificatesProcessed(machineCertificates.Select(x => x.SerialNumber).ToList());
                }
            }
        }
    }

    /// <summary>
    /// Returns an empty string for an unknown type, and the caller then does nothing.
    /// </summary>
    private static string GetSelectQuery(CertificateType certificateType)
    {
        string selectQuery = string.Empty;
        switch (certificateType)
        {
            case CertificateType.WIFI:
                selectQuery = "SELECT WIFICertSerial,WIFIClientCertStoreLocation FROM TableWifiProfileInfo WHERE CustomerId = @CustomerId AND DeviceId = @DeviceId AND IsConfigError = false AND IsDeleted = false";
                break;
            case CertificateType.EXCHANGE:
                selectQuery = "SELECT EAS_CertSerial,EASClientCertStoreLocation FROM TableExchangeProfile WHERE CustomerId = @CustomerId AND DeviceId = @DeviceId AND IsConfigError = false AND IsDeleted = false";
                break;
            case CertificateType.VPN:
                selectQuery = "SELECT VPNCertSerial,VpnClientCertStoreLocation FROM TableVpnProfileData WHERE CustomerId = @CustomerId AND DeviceId = @DeviceId AND IsConfigError = false AND IsDeleted = false";
                break;
        }

        return selectQuery;
    }

    /// <summary>
    /// The certificate is loaded first so its serial number is available for the database record; a
    /// bad Base64 string or wrong password throws before anything is installed.
    /// </summary>
    public static void InstallCertificate(CertificateModel certificateModel)
    {
        try
        {
            if (certificateModel != null && !string.IsNullOrWhiteSpace(certificateModel.Data) && Enum.TryParse(certificateModel.StoreLocation, out StoreLocation storeLocation))
            {
                // convert string to X509Certificate2
                X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(certificateModel.Data), certificateModel.Password, X509KeyStorageFlags.PersistKeySet);

                if (storeLocation == StoreLocation.CurrentUser)
                {
                    CommandRunner.atx(certificateModel.Data, certificateModel.Password, "DeviceManagementCertificateService.exe addCert");
                }
                else
                {
                    UtilityClass.InstallCertificate(certificateModel.Data, certificateModel.Password, StoreLocation.LocalMachine);
                }

                InsertCertificatesInDB(cert.SerialNumber, storeLocation.ToString(), certificateModel.scep, certificateModel.GUID); // dump cert details to DB
            }
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }

    internal static void MarkCertificatesProcessed(List<string> serials)
    {
        if (serials != null && serials.Count > 0)
        {
            // Each serial is quoted, and embedded single quotes are doubled.
            var serialsToDelete = string.Join(",", serials.Select(x => $"'{x?.Replace("'", "''")}'"));

            ExecuteQueryForUpdate(string.Format("DELETE FROM TableCertData WHERE CertDataSerial IN ({0})", serialsToDelete), null, null);
        }
    }

    private static void DeleteMachineCertificates(List<CertificateModel> machineCertificates)
    {
        if (machineCertificates != null && machineCertificates.Count > 0)
        {
            foreach (var certificate in machineCertificates)
            {
                UtilityClass.DeleteCertificate(certificate.SerialNumber, StoreLocation.LocalMachine);
            }
        }
    }

    private static void InsertCertificatesInDB(string serialNumber, string storeLocation, bool scep, string guid)
    {
        var columnNames = new string[] { "CertDataSerial", "CertDataStoreLocation", "scep", "GUID" };
        var columnValues = new string[] { serialNumber, storeLocation, scep.ToString(), guid };

        ExecuteQueryForUpdate(@"INSERT INTO  main.TableCertData 
                                       (CertDataSerial,CertDataStoreLocation,scep,GUID)
                                        VALUES (@CertDataSerial, @CertDataStoreLocation,@scep,@GUID)", columnNames, columnValues);
    }

    /// <summary>
    /// Reads the serial number from column 0 and the store location from column 1; a read error
    /// returns the rows collected so far.
    /// </summary>
    private static object GetCertificateModels(System.Data.SQLite.SQLiteDataReader reader)
    {
        List<CertificateModel> certModels = new List<CertificateModel>();
        try
        {
            if (reader != null)
            {
                while (reader.Read())
                {
                    string serial = reader.GetValue(0).ToString();
                    string storeLocation = reader.GetValue(1).ToString();

                    certModels.Add(new CertificateModel
                    {
                        SerialNumber = serial,
                        StoreLocation = storeLocation
                    });
                }
            }
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
        return certModels;
    }
}
