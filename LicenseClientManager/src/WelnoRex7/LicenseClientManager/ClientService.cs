/*
 * Exposes local license operations as WCF data contracts and one service class, and forwards each
 * call to the shared LicenseClientWindowsService held in `service`. GetNetworkLicense obtains a
 * license from the license server through a client supplied by that service, stores it with
 * SetLicense, and registers the calling process. Process_Exited unregisters that process and, for
 * a network license, releases the license when no registered process is left. Server faults are
 * rethrown as LicenseClientFault faults that carry a status. Every operation first checks
 * `service`, so it must be assigned before calls arrive.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Diagnostics;


namespace ObleTia.WelnoRex7.LicenseClientManager
{
    /// <summary>
    /// The backing fields start as empty strings, so a newly created instance holds "" rather than
    /// null until a setter assigns something else.
    /// </summary>
    [DataContract(Namespace = "http://ObleTia.WelnoRex7.LicenseClientManager")]
    public class LicenseInfo
    {
        private string userID = "";
        [DataMember] public string UserID { get => userID; set => userID = value; }
        private string password = "";
        [DataMember] public string Password { get => password; set => password = value; }
        private string guid = "";
        [DataMember] public string Guid { get => guid; set => guid = value; }
    }

    [DataContract(Namespace = "http://ObleTia.WelnoRex7.LicenseClientManager")]
    public class UserInfo
    {
        private string userName = "";
        [DataMember] public string UserName { get => userName; set => userName = value; }
        private string companyName = "";
        [DataMember] public string CompanyName { get => companyName; set => companyName = value; }
        private bool isNetworkLicense;
        [DataMember] public bool IsNetworkLicense { get => isNetworkLicense; set => isNetworkLicense = value; }
    }

    [DataContract(Namespace = "http://ObleTia.WelnoRex7.LicenseClientManager")]
    public class LicenseServerInfo
    {
        private string serverName = "";
        [DataMember] public string ServerName { get => serverName; set => serverName = value; }
        private string portNumber = "";
        [DataMember] public string PortNumber { get => portNumber; set => portNumber = value; }
    }

    [DataContract(Namespace = "http://ObleTia.WelnoRex7.LicenseClientManager")]
    public class LicenseClientFault
    {
        /// <summary>
        /// Set from the server's status in GetNetworkLicense, or to ServerConnectionError for any
        /// other failure there.
        /// </summary>
        private LicenseStatus status;
        [DataMember] public LicenseStatus Status { get => status; set => status = value; }
    }

    /// <summary>
    /// With Single mode, one instance handles every call, so all callers share `service` and its
    /// process list.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class LicenseClientService : ILicenseClient, ILicenseClientSettings
    {
        /// <summary>
        /// Assigned from outside this class; while it is null, each operation returns null, false,
        /// GenericError or nothing.
        /// </summary>
        public LicenseClientWindowsService service;

        public LicenseInfo GetNetworkLicense(string version, string ipaddress, string computerName, string domainUserName, int processID, bool always)
        {
            if (service == null) return null;

            Process process = null;
            try
            {
                // GetProcessById throws when no running process has that ID, and the method then
                // returns null without touching the license.
                process = Process.GetProcessById(processID);
            }
            catch
            {
                return null;
            }

            // A forced request releases the license it holds first, so the block below asks the
            // server for a new one.
            if (always && service.LicenseInfo != null)
            {
                service.ReleaseLicense(LicenseStatus.Release);
            }

            // Without `always`, a license already held is reused, and only the caller's process is
            // registered below.
            if (service.LicenseInfo == null || always)
            {
                obletia.welnorex.licenseservermanager.LicenseInfo licenseInfo = null;
                LicenseServerClient client = null;

                try
                {
                    UserInfo userInfo = this.GetUserInfo();

                    client = service.GetLicenseServerClient();
                    if (client != null)
                    {
                        // Missing user info is sent as empty user and company names.
                        licenseInfo = client.AcquireLicense2(version, ipaddress, computerName, domainUserName,
                        userInfo != null ? userInfo.UserName : "", userInfo != null ? userInfo.CompanyName : "");
                    }
                }
                catch (FaultException<obletia.welnorex.licenseservermanager.LicenseServerFault> ex)
                {
                    // Close is skipped on a faulted channel because closing a faulted WCF channel
                    // throws. The finally block runs after this catch as well, and closing an
                    // already closed client does nothing.
                    if (client != null && client.State != CommunicationState.Faulted)
                    {
                        client.Close();
                    }

                    obletia.welnorex.licenseservermanager.LicenseStatus status = ex.Detail.Status;

                    LicenseClientFault fault = new LicenseClientFault();
                    fault.Status = (LicenseStatus)status;
                    FaultReason reason = new FaultReason("");
                    // This fault leaves the method directly, because the sibling catch (Exception)
                    // clause below does not catch exceptions thrown from this handler.
                    FaultException<LicenseClientFault> gex = new FaultException<LicenseClientFault>(fault, reason);
                    throw gex;
                }
                catch (Exception ex)
                {
                    if (client != null && client.State != CommunicationState.Faulted)
                    {
                        client.Close();
                    }

                    string message = ex.Message.ToString();

                    LicenseClientFault fault = new LicenseClientFault();
                    // Any other failure, such as an unreachable server, is reported as
                    // ServerConnectionError, with the exception message as the fault reason.
                    fault.Status = LicenseStatus.ServerConnectionError;
                    FaultReason reason = new FaultReason(message);
                    FaultException<LicenseClientFault> gex = new FaultException<LicenseClientFault>(fault, reason);
                    throw gex;
                }
                finally
                {
                    if (client != null && client.State != CommunicationState.Faulted)
                    {
                        client.Close();
                    }
                }

                // A null client or a null server answer returns null, and no license is stored.
                if (licenseInfo == null)
                {
                    return null;
                }

                service.SetLicense(licenseInfo.UserID, licenseInfo.Password, licenseInfo.Guid);
            }

            bool found = false;
            // Processes are matched by ID, so a repeated call from the same process registers it
            // only once.
            foreach (Process pro in service.processes)
            {
                if (pro.Id == processID)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                // Exited is raised only when EnableRaisingEvents is true.
                process.EnableRaisingEvents = true;
                process.Exited += Process_Exited;
                service.processes.Add(process);
            }

            return service.LicenseInfo;
        }

        public LicenseStatus GetLicenseStatus()
        {
            if (service == null)
            {
                return LicenseStatus.GenericError;
            }

            return service.LicenseStatus;
        }

        public LicenseInfo GetLicenseInfo()
        {
            if (service == null)
            {
                return null;
            }

            return service.LicenseInfo;
        }

        public UserInfo GetUserInfo()
        {
            if (service == null)
            {
                return null;
            }

            return service.UserInfo;
        }

        public void SetUserInfo(string userName, string companyName, bool networkLicense, string userID, string password)
        {
            if (service == null)
            {
                return;
            }

            service.SetUserInfo(userName, companyName, networkLicense, userID, password);
        }

        public void ReleaseLicense()
        {
            if (service == null)
            {
                return;
            }

            service.ReleaseLicense(LicenseStatus.Release);
        }

        private void Process_Exited(object sender, EventArgs args)
        {
            if (service == null) return;
            if (service.processes == null) return;

            Process process = (Process)sender;

            // Only the first entry with the exited process's ID is removed.
            for (int i = 0; i < service.processes.Count; i++)
            {
                if (process.Id == service.processes[i].Id)
                {
                    service.processes.RemoveAt(i);
                    break;
                }
            }

            // With two registered processes, the first exit leaves a count of 1 and the license
            // stays held; the second exit makes the count 0 and releases it. A license that is not
            // a network license is never released here.
            if (service.UserInfo.IsNetworkLicense && service.processes.Count == 0)
            {
                service.ReleaseLicense(LicenseStatus.Release);
            }
        }

        public LicenseServerInfo GetSettings()
        {
            if (service == null)
            {
                return null;
            }

            // Returns a new object that copies the service's current server name and port.
            LicenseServerInfo info = new LicenseServerInfo();
            info.ServerName = service.ServerName;
            info.PortNumber = service.PortNumber;

            return info;
        }

        public bool SetSettings(LicenseServerInfo serverInfo)
        {
            if (service == null) return false;
            if (serverInfo == null) return false;

            // Returns false when `service` or the argument is null, and otherwise the result of
            // SetOptions.
            return service.SetOptions(serverInfo.ServerName, serverInfo.PortNumber);
        }
    }
}
