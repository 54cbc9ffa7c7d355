namespace obletia.welnorex.licenseservermanager {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseInfo", Namespace="http://ObleTia.WelnoRex.LicenseServerManager")]
    public class LicenseInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CompanyNameField;
        
        private string ComputerNameField;
        
        private string DomainUserNameField;
        
        private string GuidField;
        
        private string IPAddressField;
        
        private bool IsUsedField;
        
        private bool IsValidField;
        
        private System.DateTime LastNotifiedTimeField;
        
        private obletia.welnorex.licenseservermanager.LicenseStatus LicenseStatusField;
        
        private int LicenseTypeField;
        
        private string PasswordField;
        
        private string UserIDField;
        
        private string UserNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompanyName {
            get {
                return this.CompanyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyNameField, value) != true)) {
                    this.CompanyNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComputerName {
            get {
                return this.ComputerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ComputerNameField, value) != true)) {
                    this.ComputerNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DomainUserName {
            get {
                return this.DomainUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DomainUserNameField, value) != true)) {
                    this.DomainUserNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Guid {
            get {
                return this.GuidField;
            }
            set {
                if ((object.ReferenceEquals(this.GuidField, value) != true)) {
                    this.GuidField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAddress {
            get {
                return this.IPAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.IPAddressField, value) != true)) {
                    this.IPAddressField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsUsed {
            get {
                return this.IsUsedField;
            }
            set {
                if ((this.IsUsedField.Equals(value) != true)) {
                    this.IsUsedField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsValid {
            get {
                return this.IsValidField;
            }
            set {
                if ((this.IsValidField.Equals(value) != true)) {
                    this.IsValidField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastNotifiedTime {
            get {
                return this.LastNotifiedTimeField;
            }
            set {
                if ((this.LastNotifiedTimeField.Equals(value) != true)) {
                    this.LastNotifiedTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public obletia.welnorex.licenseservermanager.LicenseStatus LicenseStatus {
            get {
                return this.LicenseStatusField;
            }
            set {
                if ((this.LicenseStatusField.Equals(value) != true)) {
                    this.LicenseStatusField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LicenseType {
            get {
                return this.LicenseTypeField;
            }
            set {
                if ((this.LicenseTypeField.Equals(value) != true)) {
                    this.LicenseTypeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserID {
            get {
                return this.UserIDField;
            }
            set {
                if ((object.ReferenceEquals(this.UserIDField, value) != true)) {
                    this.UserIDField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseServerFault", Namespace="http://ObleTia.WelnoRex.LicenseServerManager")]
    public class LicenseServerFault : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private obletia.welnorex.licenseservermanager.LicenseStatus StatusField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public obletia.welnorex.licenseservermanager.LicenseStatus Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseServerManagerFault", Namespace="http://ObleTia.WelnoRex.LicenseServerManager")]
    public class LicenseServerManagerFault : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private obletia.welnorex.licenseservermanager.LicenseServerManagerErrorCode ErrorCodeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public obletia.welnorex.licenseservermanager.LicenseServerManagerErrorCode ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((this.ErrorCodeField.Equals(value) != true)) {
                    this.ErrorCodeField = value;
                }
            }
        }
    }
}


[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class LicenseServerClient : System.ServiceModel.ClientBase<ILicenseServer>, ILicenseServer {
    
    public LicenseServerClient() {
    }
    
    public LicenseServerClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public LicenseServerClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public LicenseServerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public LicenseServerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public obletia.welnorex.licenseservermanager.LicenseInfo AcquireLicense(string ipaddress, string computerName, string domainUserName, string userName, string companyName) {
        return base.Channel.AcquireLicense(ipaddress, computerName, domainUserName, userName, companyName);
    }
    
    public bool ReleaseLicense(string guid) {
        return base.Channel.ReleaseLicense(guid);
    }
    
    public obletia.welnorex.licenseservermanager.LicenseStatus NotifyClient(string guid) {
        return base.Channel.NotifyClient(guid);
    }
    
    public obletia.welnorex.licenseservermanager.LicenseInfo AcquireLicense2(string version, string ipaddress, string computerName, string domainUserName, string userName, string companyName) {
        return base.Channel.AcquireLicense2(version, ipaddress, computerName, domainUserName, userName, companyName);
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class LicenseServerManagerClient : System.ServiceModel.ClientBase<ILicenseServerManager>, ILicenseServerManager {
    
    public LicenseServerManagerClient() {
    }
    
    public LicenseServerManagerClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public LicenseServerManagerClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public LicenseServerManagerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public LicenseServerManagerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public obletia.welnorex.licenseservermanager.LicenseInfo[] GetLicenseList() {
        return base.Channel.GetLicenseList();
    }
    
    public obletia.welnorex.licenseservermanager.LicenseInfo GetLicense(string userId) {
        return base.Channel.GetLicense(userId);
    }
    
    public void AddLicense(string userId, string password) {
        base.Channel.AddLicense(userId, password);
    }
    
    public bool RemoveLicense(string userId) {
        return base.Channel.RemoveLicense(userId);
    }
    
    public bool ForceReleaseLicense(string userId) {
        return base.Channel.ForceReleaseLicense(userId);
    }
    
    public string GetPortNumber() {
        return base.Channel.GetPortNumber();
    }
    
    public bool SetPortNumber(string portNumber) {
        return base.Channel.SetPortNumber(portNumber);
    }
}
