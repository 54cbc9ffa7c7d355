using System.Runtime.Serialization;
using System;

namespace obletia.welnorex.licenseservermanager
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseStatus", Namespace="http://ObleTia.WelnoRex.LicenseServerManager")]
    public enum LicenseStatus : int
    {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ok = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseFull = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseEmpty = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Timeout = 100,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Removed = 101,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ForceRelease = 102,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotFound = 103,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GenericError = 104,
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://ObleTia.WelnoRex.LicenseServerManager", ConfigurationName="ILicenseServerManager")]
public interface ILicenseServerManager
{
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetLicenseList", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetLicenseListResponse")]
    obletia.welnorex.licenseservermanager.LicenseInfo[] GetLicenseList();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetLicenseResponse")]
    obletia.welnorex.licenseservermanager.LicenseInfo GetLicense(string userId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/AddLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/AddLicenseResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(obletia.welnorex.licenseservermanager.LicenseServerManagerFault), Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/AddLicenseLicenseServerManagerFaultFault", Name="LicenseServerManagerFault")]
    void AddLicense(string userId, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/RemoveLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/RemoveLicenseResponse")]
    bool RemoveLicense(string userId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/ForceReleaseLicense", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/ForceReleaseLicenseResponse")]
    bool ForceReleaseLicense(string userId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetPortNumber", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/GetPortNumberResponse")]
    string GetPortNumber();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/SetPortNumber", ReplyAction="http://ObleTia.WelnoRex.LicenseServerManager/ILicenseServerManager/SetPortNumberResponse")]
    bool SetPortNumber(string portNumber);
}
