using System.Runtime.Serialization;
using System;

namespace obletia.welnorex.licenseservermanager
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseServerManagerErrorCode", Namespace="http://ObleTia.WelnoRex.LicenseServerManager")]
    public enum LicenseServerManagerErrorCode : int
    {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidLicense = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlreadyExists = 2,
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://ObleTia.WelnoRex.LicenseServerManager", ConfigurationName="ILicenseServer")]
public interface ILicenseServer
{
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicenseResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(obletia.welnorex.licenseservermanager.LicenseServerFault), Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicenseLicenseServerFaultFault", Name="LicenseServerFault")]
    obletia.welnorex.licenseservermanager.LicenseInfo AcquireLicense(string ipaddress, string computerName, string domainUserName, string userName, string companyName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/ReleaseLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/ReleaseLicenseResponse")]
    bool ReleaseLicense(string guid);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/NotifyClient", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/NotifyClientResponse")]
    obletia.welnorex.licenseservermanager.LicenseStatus NotifyClient(string guid);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicense2", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicense2Response")]
    [System.ServiceModel.FaultContractAttribute(typeof(obletia.welnorex.licenseservermanager.LicenseServerFault), Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServer/AcquireLicense2LicenseServerFaultFault", Name="LicenseServerFault")]
    obletia.welnorex.licenseservermanager.LicenseInfo AcquireLicense2(string version, string ipaddress, string computerName, string domainUserName, string userName, string companyName);
}
