-- The agent's database, applied on every open. Each table holds the columns that the agent's SQL
-- names.
CREATE TABLE IF NOT EXISTS TableWifiProfileInfo (
    CustomerId TEXT,
    DeviceId TEXT,
    WIFICertSerial TEXT,
    WIFIClientCertStoreLocation TEXT,
    IsConfigError INTEGER,
    IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS TableExchangeProfile (
    CustomerId TEXT,
    DeviceId TEXT,
    EAS_CertSerial TEXT,
    EASClientCertStoreLocation TEXT,
    IsConfigError INTEGER,
    IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS TableVpnProfileData (
    CustomerId TEXT,
    DeviceId TEXT,
    VPNCertSerial TEXT,
    VpnClientCertStoreLocation TEXT,
    IsConfigError INTEGER,
    IsDeleted INTEGER
);

CREATE TABLE IF NOT EXISTS TableCertData (
    CertDataSerial TEXT,
    CertDataStoreLocation TEXT,
    scep TEXT,
    GUID TEXT
);

CREATE TABLE IF NOT EXISTS TableDataSyncInfo (
    CustomerId TEXT,
    DeviceId TEXT,
    LastSyncTime TEXT,
    PRIMARY KEY (CustomerId, DeviceId)
);

CREATE TABLE IF NOT EXISTS TableJobQueue (
    JobId TEXT PRIMARY KEY,
    JobName TEXT,
    JobType TEXT,
    JobStatus TEXT,
    JobXml TEXT
);
