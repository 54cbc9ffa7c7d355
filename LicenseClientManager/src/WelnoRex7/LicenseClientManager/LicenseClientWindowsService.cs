/*
 * Runs as a Windows service that holds the current license state for WelnoRex7 and serves it to
 * local callers over two named-pipe WCF endpoints. OnStart reads server settings and user
 * information from HKEY_LOCAL_MACHINE, opens a service host around a LicenseClientService that
 * points back to this object, and starts a ten-second timer. Local licenses are checked against
 * the stored ID and password through the native RcLicense.dll. A held network license is confirmed
 * with a net.tcp license server on each tick and dropped when the server rejects it, cannot be
 * reached, or no tracked process remains.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceProcess;
using System.Timers;

namespace ObleTia.WelnoRex7.LicenseClientManager
{
	public class LicenseClientWindowsService : ServiceBase
	{
		#region DLL Import
		/// <summary>
		/// Both native checks return an int, and callers treat any nonzero result from
		/// IsValidLicense as a valid license.
		/// </summary>
		[DllImport("RcLicense.dll", CharSet = CharSet.Auto)]
		static extern int IsValidLicense(string userid, string password, string username);

		[DllImport("RcLicense.dll", CharSet = CharSet.Auto)]
		static extern int IsNetworkLicenseUserID(string userid);

		[DllImport("RcLicense.dll", CharSet = CharSet.Auto)]
		static extern int GetLicenseUserIDType(string userid);
		#endregion

		#region Properties
		public string ServerName
		{
			get { return serverName; }
		}

		public string PortNumber
		{
			get { return portNumber; }
		}

		public LicenseInfo LicenseInfo
		{
			get { return licenseInfo; }
		}

		public UserInfo UserInfo
		{
			get { return userInfo; }
		}

		public LicenseStatus LicenseStatus
		{
			get { return licenseStatus; }
		}
		#endregion

		#region Fields
		/// <summary>
		/// Starts as Release so the status reads as "no license" until SetLicense sets Ok;
		/// ReleaseLicense overwrites it with the reason the license was dropped.
		/// </summary>
		protected LicenseStatus licenseStatus = LicenseStatus.Release;
		protected LicenseInfo licenseInfo;
		protected UserInfo userInfo = new UserInfo();
		protected string serverName = "";
		/// <summary>
		/// Used as the port unless the registry holds a string Port value or SetOptions changes it.
		/// </summary>
		protected string portNumber = "14050";
		protected const string serverServiceAddressFormat = "net.tcp://{0}:{1}/WelnoRex/LicenseServer";
		protected const string defaultPortNumber = "14050";
		protected const int serverServiceTimerPeriod = 10000;
		protected const string serverServiceHttpBaseAddress = "http://localhost:8001/WelnoRex7/LicenseClient";
		/// <summary>
		/// Cached server URL, built lazily by GetLicenseServerClient; it is reset to empty whenever
		/// the server name or port changes so that the next client picks up the new values.
		/// </summary>
		protected string serverServiceAddress = "";
		protected string clientServiceBaseAddress = "net.pipe://localhost/WelnoRex7/";
		protected System.Timers.Timer timer;
		protected ServiceHost serviceHost;
		protected const string clientRelativeAddress = "LicenseClient";
		protected const string settingsRelativeAddress = "LicenseClientSettings";
		protected const string licenseServerRegistryKey = @"Software\ObleTia\ObleTia CAD Professional\7.0\LicenseServer\";
		protected const string userInfoRegistryKey = @"Software\ObleTia\ObleTia CAD Professional\7.0\UserInfo\";
		public List<Process> processes;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructor
		public LicenseClientWindowsService()
		{
			InitializeComponent();
		}
		#endregion

		#region Override Methods
		protected override void OnStart(string[] args)
		{
			// A fresh list is created on every start, so processes tracked before a stop are
			// forgotten.
			processes = new List<System.Diagnostics.Process>();

			// Load options and user info from registry
			LoadOptions();
			// Both loads run before the host opens, so the first pipe call already sees the
			// registry settings and any local license that validated.
			LoadUserInfo();

			// Open WCF service host
			OpenServiceHost();

			// Init timer
			timer = new System.Timers.Timer();
			timer.Elapsed += new ElapsedEventHandler(TimerElapsed);
			// With AutoReset true, TimerElapsed fires every 10 seconds until the service process
			// ends.
			timer.Interval = serverServiceTimerPeriod;  // milliseconds
			timer.AutoReset = true;
			timer.Enabled = true;
		}

		/// <summary>
		/// The license is released before the host closes, so a network license is returned to the
		/// server while the server name and Guid are still set.
		/// </summary>
		protected override void OnStop()
		{
			// Release license
			ReleaseLicense(LicenseStatus.Release);

			// Terminate WCF service host
			if (serviceHost != null)
			{
				serviceHost.Close();
				serviceHost = null;
			}
		}

		/// <summary>
		/// Runs instead of OnStop when Windows shuts down, which requires the CanShutdown flag set
		/// in InitializeComponent.
		/// </summary>
		protected override void OnShutdown()
		{
			// Release license
			ReleaseLicense(LicenseStatus.Release);

			// Terminate WCF service host
			if (serviceHost != null)
			{
				serviceHost.Close();
				serviceHost = null;
			}
		}
		#endregion

		#region Class Methods
		// Timer event handler
		protected void TimerElapsed(object sender, ElapsedEventArgs args)
		{
			// remove terminated WelnoRex7.exe process from array
			if (processes != null)
			{
				// Walking backwards lets RemoveAt drop an entry without skipping the one that
				// moves into its slot.
				for (int i = processes.Count - 1; i >= 0; i--)
				{
					System.Diagnostics.Process process = processes[i];
					if (process == null || process.HasExited)
						processes.RemoveAt(i);
				}
			}

			// check if there is an valid network license
			if (userInfo.IsNetworkLicense && licenseInfo != null)
			{
				// remove network license if WelnoRex7.exe process terminates unexpectedly
				if (processes == null || processes.Count == 0)
				{
					// A network license with no live tracked process is handed back at once, and
					// the server is not contacted further on this tick.
					ReleaseLicense(LicenseStatus.Release);
					return;
				}

				LicenseServerClient client = null;
				// Starts as an error so that a null client counts as a failure and releases the
				// license in the finally block.
				LicenseStatus timerLicenseStatus = LicenseStatus.GenericError;

				try
				{
					client = GetLicenseServerClient();
					if (client != null)
						timerLicenseStatus = (LicenseStatus)client.NotifyClient(licenseInfo.Guid);
				}
				catch (Exception ex)
				{
					if (client != null && client.State != CommunicationState.Faulted)
						client.Close();
					string dummyMessage = ex.Message.ToString();
					// Any exception while contacting the server is reported as
					// ServerConnectionError rather than as the underlying error.
					timerLicenseStatus = LicenseStatus.ServerConnectionError;
				}
				finally
				{
					if (client != null && client.State != CommunicationState.Faulted)
						client.Close();
					// Any status other than Ok, whether returned by the server or set in the
					// catch, drops the license and stores that status for the LicenseStatus
					// property.
					if (timerLicenseStatus != LicenseStatus.Ok)
						ReleaseLicense(timerLicenseStatus);
				}
			}
			return;
		}

		// WCF service method
		protected void OpenServiceHost()
		{
			// Close any existing service hosts
			if (serviceHost != null)
				serviceHost.Close();

			// Set base addresses for each service contract
			Uri[] hostAddresses = new Uri[] {
			};

			// Create WCF service host
			LicenseClientService clientService = new LicenseClientService();
			clientService.service = this;
			// The host wraps an existing instance, so every pipe call reaches this same service
			// object and its fields; the empty base address list works because both endpoints use
			// absolute addresses.
			serviceHost = new ServiceHost(clientService, hostAddresses);

			// Add service endpoints to the service host.
			serviceHost.AddServiceEndpoint(typeof(ILicenseClient), new NetNamedPipeBinding(NetNamedPipeSecurityMode.None), clientServiceBaseAddress + clientRelativeAddress);
			serviceHost.AddServiceEndpoint(typeof(ILicenseClientSettings), new NetNamedPipeBinding(NetNamedPipeSecurityMode.None), clientServiceBaseAddress + settingsRelativeAddress);

			// Start the service.
			serviceHost.Open();
		}

		// WCF service method
		public LicenseServerClient GetLicenseServerClient()
		{
			if (string.IsNullOrEmpty(serverServiceAddress) && !string.IsNullOrEmpty(serverName) && !string.IsNullOrEmpty(portNumber))
				serverServiceAddress = string.Format(serverServiceAddressFormat, serverName, portNumber);

			EndpointAddress serverAddress = new EndpointAddress(serverServiceAddress);
			// The binding settings come from the "Binding0" net.tcp binding section in the
			// application configuration.
			NetTcpBinding binding = new NetTcpBinding("Binding0");

			LicenseServerClient serverClient = new LicenseServerClient(binding, serverAddress);
			return serverClient;
		}

		// Get server name & port number
		protected void LoadOptions()
		{
			try
			{
				// A missing key makes OpenSubKey return null, and a missing value makes
				// GetValueKind throw. The empty catch then keeps the current values, and a missing
				// ServerName also skips reading Port.
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(licenseServerRegistryKey);
				if (registryKey.GetValueKind("ServerName") == RegistryValueKind.String)
					serverName = (string)registryKey.GetValue("ServerName", "");
				if (registryKey.GetValueKind("Port") == RegistryValueKind.String)
					portNumber = (string)registryKey.GetValue("Port", defaultPortNumber);
				serverServiceAddress = "";
			}
			catch { }
		}

		// Set server name & port number
		public bool SaveOptions()
		{
			try
			{
				// CreateSubKey opens the key or creates it, so the first save also works on a
				// machine that has no key yet.
				RegistryKey registryKey = Registry.LocalMachine.CreateSubKey(licenseServerRegistryKey);
				registryKey.SetValue("ServerName", serverName, RegistryValueKind.String);
				registryKey.SetValue("Port", portNumber, RegistryValueKind.String);
			}
			catch (Exception ex)
			{
				string dummyMessage = ex.Message.ToString();
				LicenseClientFault faultDetail = new LicenseClientFault();
				faultDetail.Status = LicenseStatus.RegistryAccessError;
				FaultReason faultReason = new FaultReason(ex.Message.ToString());
				// Registry errors reach pipe callers as a typed fault carrying RegistryAccessError
				// and the original message.
				FaultException<LicenseClientFault> faultException = new FaultException<LicenseClientFault>(faultDetail, faultReason);
				throw faultException;
			}

			return true;
		}
		// WCF service method
		public bool SetOptions(string serverName, string portNumber)
		{
			// Check for invalid port number
			int iPortNumber;
			// Example: "abc" fails to parse and "70000" is above 65535, so both return false and
			// change nothing.
			if (!int.TryParse(portNumber, out iPortNumber))
				return false;

			if (iPortNumber < 0 || iPortNumber > 65535)
				return false;

			// Identical values return true without touching the registry. The fields are updated
			// before SaveOptions runs, so a registry fault still leaves the new values in memory.
			if (this.serverName != serverName || this.portNumber != portNumber)
			{
				this.serverName = serverName;
				this.portNumber = portNumber;
				serverServiceAddress = "";
				SaveOptions();
			}
			
			return true;
		}

		// Get username & license type
		protected void LoadUserInfo()
		{
			RegistryKey registryKey;
			try
			{
				registryKey = Registry.LocalMachine.OpenSubKey(userInfoRegistryKey);
			}
			catch
			{
				return;
			}

			try
			{
				if (registryKey.GetValueKind("UserName") == RegistryValueKind.String)
					userInfo.UserName = (string)registryKey.GetValue("UserName", "");
				if (registryKey.GetValueKind("CompanyName") == RegistryValueKind.String)
					userInfo.CompanyName = (string)registryKey.GetValue("CompanyName", "");
			}
			catch
			{
				// If reading the name or company throws, the license type and stored credentials
				// are not read either.
				return;
			}

			try
			{
				if (registryKey.GetValueKind("LicenseType") == RegistryValueKind.DWord)
				{
					int nLicenseType = (int)registryKey.GetValue("LicenseType");
					// The value 2 marks a network license and any other DWord marks a local one,
					// which matches what SaveUserInfo writes.
					userInfo.IsNetworkLicense = (nLicenseType == 2) ? true : false;
				}
			}
			catch { }

			try {
				string userid = "";
				string password = "";
				if (!userInfo.IsNetworkLicense)
				{
					if (registryKey.GetValueKind("UserID") == RegistryValueKind.String)
						userid = (string)registryKey.GetValue("UserID", "");
					if (registryKey.GetValueKind("Password") == RegistryValueKind.String)
						password = (string)registryKey.GetValue("Password", "");
				}

				// Set license if valid 40xxxx or 50xxxx with password
				if (!userInfo.IsNetworkLicense)
				{
					// Only these four ID types are checked further; any other type leaves the
					// service without a license and without an error.
					int nIDType = GetLicenseUserIDType(userid);
					if (nIDType == 40 || nIDType == 41 || nIDType == 50 || nIDType == 51)
					{
						// A local license has no server Guid, so it is stored with an empty one.
						if (IsValidLicense(userid, password, userInfo.UserName) != 0)
							SetLicense(userid, password, "");
					}
				}
			}
			catch { }
		}

		// Set username & license type
		public bool SaveUserInfo()
		{
			try
			{
				RegistryKey registryKey = Registry.LocalMachine.CreateSubKey(userInfoRegistryKey);
				registryKey.SetValue("UserName", userInfo.UserName, RegistryValueKind.String);
				registryKey.SetValue("CompanyName", userInfo.CompanyName, RegistryValueKind.String);
				// UserID and Password are always written, as empty strings for network users or
				// when no license is held, which clears any credentials saved earlier.
				registryKey.SetValue("LicenseType", (userInfo.IsNetworkLicense) ? 2 : 1, RegistryValueKind.DWord);
				string userid = "";
				string password = "";
				if (!userInfo.IsNetworkLicense && licenseInfo != null)
				{
					userid = licenseInfo.UserID;
					password = licenseInfo.Password;
				}
				registryKey.SetValue("UserID", userid, RegistryValueKind.String); // 40 or 50 UserID
				registryKey.SetValue("Password", password, RegistryValueKind.String); // 40 or 50 Password
			}
			catch (Exception ex)
			{
				string dummyMessage = ex.Message.ToString();
				LicenseClientFault faultDetail = new LicenseClientFault();
				faultDetail.Status = LicenseStatus.RegistryAccessError;
				FaultReason faultReason = new FaultReason(ex.Message.ToString());
				FaultException<LicenseClientFault> faultException = new FaultException<LicenseClientFault>(faultDetail, faultReason);
				throw faultException;
			}
			
			return true;
		}

		// WCF service method
		public void SetUserInfo(string userName, string companyName, bool networkLicense, string userID, string password)
		{
			// If setting to another license type then release current license first
			if (networkLicense != userInfo.IsNetworkLicense)
				ReleaseLicense(LicenseStatus.Release);

			// Test license id and password, throw exception 
			if (!networkLicense)
			{
				// Clearing both the ID and the password releases a local license without
				// validating anything.
				if (string.IsNullOrEmpty(userID) && string.IsNullOrEmpty(password))
				{
					ReleaseLicense(LicenseStatus.Release);
				}
				else
				{
					// Check license type
					bool validLicense = false;
					int nIDType = GetLicenseUserIDType(userID);
					if (nIDType == 40 || nIDType == 41 || nIDType == 50 || nIDType == 51)
					{
						if (IsValidLicense(userID, password, userName) != 0)
							validLicense = true;
					}

					if (validLicense)
						SetLicense(userID, password, "");
					else
					{
						LicenseClientFault faultDetail = new LicenseClientFault();
						faultDetail.Status = LicenseStatus.InvalidLicense;
						FaultReason faultReason = new FaultReason("");
						FaultException<LicenseClientFault> faultException = new FaultException<LicenseClientFault>(faultDetail, faultReason);
						// Throwing here leaves the old user name, company and license type in
						// memory and in the registry, because the updates below are skipped.
						throw faultException;
					}
				}
			}

			// Set options
			userInfo.UserName = userName;
			userInfo.CompanyName = companyName;
			userInfo.IsNetworkLicense = networkLicense;
			// Faults thrown by SaveUserInfo pass through to the pipe caller after the in-memory
			// fields have already changed.
			SaveUserInfo();
		}

		// WCF service method
		public bool SetLicense(string userid, string password, string guid)
		{
			// A new LicenseInfo replaces any current one, and the status becomes Ok without any
			// validation in this method.
			licenseInfo = new LicenseInfo();
			licenseInfo.UserID = userid;
			licenseInfo.Password = password;
			licenseInfo.Guid = guid;
			licenseStatus = LicenseStatus.Ok;
			return true;
		}

		// Release license
		public void ReleaseLicense(LicenseStatus status)
		{
			// When no license is held, this returns early and keeps the existing status, so a
			// second release cannot overwrite the first reason.
			if (licenseInfo == null) return;

			// Remove network licenses, ignore errors
			if (userInfo.IsNetworkLicense)
			{
				LicenseServerClient client = null;
				try
				{
					client = GetLicenseServerClient();
					if (client != null)
						client.ReleaseLicense(licenseInfo.Guid);
				}
				catch { }
				finally
				{
					if (client != null && client.State != CommunicationState.Faulted)
						client.Close();
				}
			}
			// The license is cleared locally even if the server call failed.
			licenseInfo = null;
			licenseStatus = status;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// CanShutdown enables OnShutdown, and ServiceName is the name under which the Service
		/// Control Manager knows this service.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoLog = false;
			this.CanShutdown = true;
			this.ServiceName = "WelnoRex7LicenseClient";
		}
	}
}
