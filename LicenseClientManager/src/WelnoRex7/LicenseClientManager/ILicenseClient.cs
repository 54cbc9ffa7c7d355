/*
 * Declares the WCF contracts that a license client service exposes. ILicenseClient covers user
 * details, acquiring and releasing a network license, and status queries. ILicenseClientSettings
 * reads and writes the license server settings, and LicenseStatus is the status code both sides
 * exchange.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ObleTia.WelnoRex7.LicenseClientManager
{
    [ServiceContract(Namespace = "http://ObleTia.WelnoRex7.LicenseClientManager")]
    public interface ILicenseClient
    {
        [OperationContract]
        UserInfo GetUserInfo();

        [OperationContract]
        LicenseInfo GetLicenseInfo();

        /// <summary>
        /// This and GetNetworkLicense are the only operations here that declare LicenseClientFault,
        /// so only their failures reach callers as a typed fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(LicenseClientFault))]
        void SetUserInfo(string userName, string companyName, bool networkLicense, string userID, string password);

        [OperationContract]
        [FaultContract(typeof(LicenseClientFault))]
        LicenseInfo GetNetworkLicense(string version, string ipaddress, string computerName, string domainUserName, int processID, bool always);

        [OperationContract]
        LicenseStatus GetLicenseStatus();

        [OperationContract]
        void ReleaseLicense();
    }

    [ServiceContract(Namespace = "http://ObleTia.WelnoRex7.LicenseClientManager")]
    public interface ILicenseClientSettings
    {
        [OperationContract]
        LicenseServerInfo GetSettings();

        [OperationContract]
        bool SetSettings(LicenseServerInfo serverInfo);
    }

    /// <summary>
    /// Codes 0–2 and 100–104 match the server-side LicenseStatus by name and number, so keep them
    /// aligned; 10–12 and 110 exist only here.
    /// </summary>
    [DataContract(Namespace = "http://ObleTia.WelnoRex7.LicenseClientManager")]
    public enum LicenseStatus : int
    {
        [EnumMember]
        Ok = 0,

        [EnumMember]
        LicenseFull = 1,

        [EnumMember]
        LicenseEmpty = 2,

        [EnumMember]
        ServerConnectionError = 10,

        [EnumMember]
        RegistryAccessError = 11,

        [EnumMember]
        InvalidLicense = 12,

        [EnumMember]
        Timeout = 100,

        [EnumMember]
        Removed = 101,

        [EnumMember]
        ForceRelease = 102,

        [EnumMember]
        NotFound = 103,

        [EnumMember]
        GenericError = 104,

        [EnumMember]
        Release = 110,
    }
}
