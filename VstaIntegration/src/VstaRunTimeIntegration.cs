/*
 * Finds plug-in DLLs under configured folders, keeps one AddInInfo per plug-in in a shared list,
 * and starts or stops them. Connect must run first: it stores the host object and fills the list
 * from AddInPaths, reading each plug-in's saved LoadBehavior from its XML file. LoadAddIns then
 * starts the entries marked 1, while the index-based LoadAddIn and UnloadAddIn also switch that
 * flag. Starting reads the DLL and any PDB into memory, sorts it by the library it references, and
 * creates its entry class. Disconnect writes every flag back, stops running plug-ins and empties
 * the list.
 */
using ObleTia.WelnoRex;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace ObleTia.WelnoRex.VstaIntegration
{
	/// <summary>
	/// CheckReferencedAssembly yields one of the first four values, or LoadError by default. Only
	/// NoRuntime lets a plug-in run, and NotLoaded is the state before a start and after a stop.
	/// </summary>
	public enum AddInStatus
	{
        /// <summary>
        /// NoRuntimeが正常に動作している状態
        /// </summary>
        NoRuntime,
        /// <summary>
        /// 旧バージョンであるNoRuntimeが動作している状態
        /// </summary>
        OldVersionNoRuntimeV2,
        /// <summary>
        /// 旧バージョンであるNoRuntimeを実行するためのProxyが動作している状態
        /// </summary>
        OldVersionProxyV2,
        /// <summary>
        /// 更に古いバージョンの Proxy が動作している状態
        /// </summary>
        OldVersionProxyV1,
        /// <summary>
        /// 動作中にエラーが発生した状態
        /// </summary>
        LoadError,
        /// <summary>
        /// 追加アプリケーションがロードされていない状態
        /// </summary>
        NotLoaded,
    }

    /// <summary>
    /// Owns the plug-in list, which is filled only by Connect and emptied only by Disconnect.
    /// Indexes given to LoadAddIn and UnloadAddIn are therefore positions in discovery order.
    /// </summary>
    public class VstaRunTimeIntegration
    {
        #region 内部変数

        /// <summary>
        /// ObleTia.WelnoRex.Application オブジェクト
        /// </summary>
        Application application;

        /// <summary>
        /// ロードされた追加用アプリケーションのリスト
        /// </summary>
        List<AddInInfo> addInList;

        /// <summary>
        /// PDBファイルのパスを取得するためのAPI
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="pdbFilePath"></param>
        /// <param name="bufferSize"></param>
        /// <returns></returns>
        [DllImport("RcCore.dll", CharSet = CharSet.Auto)]
        static extern int GetDebugPdbFilePath(string filePath, System.Text.StringBuilder pdbFilePath, uint bufferSize);

        #endregion

        #region プロパティ

        /// <summary>
        /// ロードされた追加用アプリケーションのリスト
        /// </summary>
        public List<AddInInfo> AddInList
        {
			get
			{
                // Returns the same list object the index methods use, so changes made by a caller
                // shift those indexes.
                return addInList;
			}
        }

        /// <summary>
        /// 追加用アプリケーションのパス
        /// </summary>
        public List<string> AddInPaths { get; set; }
		#endregion

		#region Constructor


        /// <summary>
        /// 初期化
        /// </summary>
        public VstaRunTimeIntegration()
        {
            // AddInPaths is not set here; it must be assigned before Connect, whose loop
            // enumerates it.
            addInList = new List<AddInInfo>();
        }

        #endregion

        #region 公開関数

        /// <summary>
        /// VstaIntegrationの接続
        /// </summary>
        public void Connect(Application hostApplication)
        {
            // Applicationオブジェクト
            this.application = hostApplication;

            // アドインを検索をしてリストにストック
            foreach (string path in this.AddInPaths)
            {
                // Each folder appends to the same list, so a second Connect without Disconnect
                // would list every plug-in again.
                DiscoverAddIns(path);
            }
        }

        /// <summary>
        /// VstaIntegrationの切断
        /// </summary>
        public void Disconnect()
        {
            // 登録されている追加用アプリケーションを順番に終了
            foreach (AddInInfo item in addInList)
            {
                // Options are written for every entry, loaded or not, so each plug-in folder gets
                // its .config.xml even if none existed. This runs before the unload, and the
                // private UnloadAddIn leaves LoadBehavior alone, so the flag a plug-in had during
                // the session is what gets stored.
                SaveAddInOptions(item);
                if (item.Loaded)
                {
                    UnloadAddIn(item);
                }
            }
            // After this, every index is out of range until the next Connect.
            addInList.Clear();  // ディスコネクトしたら空にしておく
        }

        /// <summary>
        /// 追加アプリケーションのロード
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool LoadAddIn(AppDomain appDomain, int index)
        {
            // An out-of-range index returns false rather than throwing.
            if (index < 0)
            {
                return false;
            }
            else if (index >= addInList.Count)
            {
                return false;
            }
            AddInInfo addInItem = addInList[index];
            bool ret = LoadAddIn(appDomain, addInItem);

            if (ret)
            {
                // Setting 1 makes Disconnect save the plug-in as on, so LoadAddIns starts it next
                // session; a failed load leaves the flag unchanged.
                addInItem.LoadBehavior = 1;
            }
            return ret;
        }

        /// <summary>
        /// LoadBehaviorに従って追加用アプリケーションをロードする
        /// </summary>
        /// <returns></returns>
        public bool LoadAddIns(AppDomain appDomain)
        {
            // Stays true when nothing needs starting, for example with an empty list. One failure
            // makes the result false, but the loop still tries the rest.
            bool ret = true;
            foreach (AddInInfo item in addInList)
            {
                // Only the value 1 starts a plug-in; any other number is treated as off. A plug-in
                // that is already running is left as it is.
                if (item.LoadBehavior == 1 && !item.Loaded)
                {
                    if (!LoadAddIn(appDomain, item))
                    {
                        // Switching the flag to 0 stops later LoadAddIns calls from retrying this
                        // plug-in, and Disconnect saves it as off.
                        item.LoadBehavior = 0;  // ロードエラーの場合はロードしない
                        ret = false;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 追加アプリケーションの削除
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool UnloadAddIn(int index)
        {
            if (index < 0)
            {
                return false;
            }
            else if (index >= addInList.Count)
            {
                return false;
            }

            AddInInfo addIn = addInList[index];
            bool ret = UnloadAddIn(addIn);

            if (ret)
            {
                // Setting 0 keeps the plug-in off next session. A false return, such as for a
                // plug-in that is not running, leaves the flag as it was.
                addIn.LoadBehavior = 0;
            }
            return ret;
        }

        #endregion

        #region 内部関数

        /// <summary>
        /// 追加アプリケーションの検索
        /// </summary>
        private void DiscoverAddIns(string addInPath)
        {
            // フォルダがあるか？
            if (!Directory.Exists(addInPath))
            {
                return;
            }
            // Only direct subfolders are searched, and each must hold a DLL named after the
            // folder, e.g. Foo/Foo.dll.
            string[] dirs = Directory.GetDirectories(addInPath, "*", SearchOption.TopDirectoryOnly);
            foreach (string path in dirs)
            {
                // 探索対象はディレクトリ
                string name = Path.GetFileName(path);
                string dllFile = Path.Combine(path, name + ".dll");
                if (File.Exists(dllFile))
                {
                    // Name starts as the folder name and is replaced by the assembly name below.
                    // The options path, however, keeps using the folder name.
                    AddInInfo addIn = new AddInInfo() { Name = name, Location = dllFile };

                    // アセンブリ情報を取得
                    try
                    {
                        // Only BadImageFormatException is caught here; other failures from reading
                        // the assembly name leave this method and Connect.
                        addIn.Name = AssemblyName.GetAssemblyName(dllFile).Name;
                        addIn.Version = AssemblyName.GetAssemblyName(dllFile).Version;
                    }
                    catch (BadImageFormatException)
                    {
                        // A DLL that is not a managed assembly is no plug-in; the search goes on.
                        continue;
                    }
                    addIn.LastWriteTime = File.GetLastWriteTime(dllFile);
                    FileVersionInfo info = FileVersionInfo.GetVersionInfo(dllFile);
                    addIn.Description = info.FileDescription;
                    addIn.Comment = info.Comments;
                    addIn.CompanyName = info.CompanyName;
                    addIn.LegalCopyright = info.LegalCopyright;
                    addIn.Location = dllFile;
                    // AddInのオプション情報はdll拡張子を.config.xmlに置き換えたパス
                    string optionsPath = Path.Combine(path, name + ".config.xml");
                    // The path is stored even when no file exists, because SaveAddInOptions writes
                    // to it at Disconnect.
                    addIn.OptionsPath = optionsPath;
                    // Without a file, LoadBehavior stays at the constructor's 0, so a new plug-in
                    // starts switched off.
                    if (File.Exists(optionsPath))
                    {
                        LoadAddInOptions(addIn);
                    }
                    // Entries are added in folder order, and the index-based methods rely on that
                    // order.
                    addInList.Add(addIn);
                }
            }
        }

        /// <summary>
        /// XMLファイルから追加用アプリケーションのオプション情報読み込む
        /// </summary>
        /// <param name="addIn"></param>
        private void LoadAddInOptions(AddInInfo addIn)
        {
            if (addIn == null)
            {
                return;
            }
            string xmlPath = addIn.OptionsPath;
            if (!File.Exists(xmlPath))
            {
                return;
            }
            try
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DTDs are refused and no resolver is set, so the reader loads no outside content.
                // A file with a DTD throws, and the catch below ignores it.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                XPathDocument xmlDoc;
                using (XmlReader reader = XmlReader.Create(xmlPath, readerSettings))
                {
                    xmlDoc = new XPathDocument(reader);
                }
                XPathNavigator navigator = xmlDoc.CreateNavigator();

                // Root Element
                XPathNavigator addInOptionsNav = navigator.SelectSingleNode("WelnoRexAddIn");
                // A different root element leaves the flag unchanged.
                if (addInOptionsNav != null)
                {
                    // LoadBehavior
                    XPathNavigator loadBehaviorNav = addInOptionsNav.SelectSingleNode("LoadBehavior");
                    if (loadBehaviorNav != null)
                    {
                        // For <LoadBehavior>1</LoadBehavior> the inner text is "1", giving 1. Text
                        // that is not a number throws inside the try, and the earlier value is
                        // kept.
                        string loadBehaviorText = loadBehaviorNav.InnerXml;
                        addIn.LoadBehavior = Convert.ToInt32(loadBehaviorText);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 追加用アプリケーションのオプション情報XMLファイルとして保存する
        /// </summary>
        /// <param name="addIn"></param>
        private void SaveAddInOptions(AddInInfo addIn)
        {
            if (addIn == null)
            {
                return;
            }
            string optionsPath = addIn.OptionsPath;
            // The flag is read once here, so the file holds its value at the moment of the call.
            int loadBehavior = addIn.LoadBehavior;

            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                settings.Indent = true;             // seeing Version Management when text difference is checked.
                settings.OmitXmlDeclaration = false;

                // Create replaces any existing file. Write failures, such as a read-only folder,
                // are caught and ignored, leaving the old file or none.
                XmlWriter writer = XmlWriter.Create(optionsPath, settings);
                writer.WriteStartElement("WelnoRexAddIn");

                // LoadBehavior
                writer.WriteStartElement("LoadBehavior");
                // Only LoadBehavior is stored, for example
                // <WelnoRexAddIn><LoadBehavior>1</LoadBehavior></WelnoRexAddIn>.
                writer.WriteValue(loadBehavior);
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.Flush();
                // Closing releases the file so it can be read again on the next Connect.
                writer.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 追加用アプリケーションのロード
        /// </summary>
        /// <returns></returns>
        private bool LoadAddIn(AppDomain appDomain, AddInInfo addInInfo)
        {
            if (addInInfo == null)
            {
                return false;
            }
            // A second load of a running plug-in reports false; LoadAddIns skips running plug-ins.
            if (addInInfo.Loaded)
            {
                return false; // すでにロードしている場合は何もせず戻る
            }

            string addInPath = addInInfo.Location;
            // LoadAssembly yields null on any read or load failure. The status is then not
            // touched, so the entry keeps whatever status it had before.
            Assembly assem = LoadAssembly(addInPath);

            if (assem == null)
            {
                return false;
            }

            // The referenced library name alone decides whether the plug-in can be started.
            AddInStatus status = CheckReferencedAssembly(assem);

			// 特殊文字の置き換え ' ' を '_' に置き換える
			string tnamespace = addInInfo.Name;
			// The entry class is looked for in a namespace equal to the assembly name with spaces
			// turned into underscores, e.g. "My AddIn" gives "My_AddIn".
			tnamespace = tnamespace.Replace(' ', '_');

			if (status == AddInStatus.NoRuntime)
            {
                // VB/C#で書かれた追加用アプリケーションの初期化
                IEntryPoint addData = LoadAddIn_NoRuntime(assem, tnamespace);

                // 初期化成功
                if (addData != null)
                {
                    addInInfo.AddIn = addData;
                    addInInfo.AddInStatus = AddInStatus.NoRuntime;
                    return true;
                }
                else
                {
                    // Setting LoadError makes IsLoadError true, and Loaded stays false.
                    addInInfo.AddInStatus = AddInStatus.LoadError;
                }
            }
            else
            {
                // An older library generation is recorded but never created, so Loaded stays false
                // and UnloadAddIn will refuse it.
                addInInfo.AddInStatus = status;
            }
            return false;
        }

        /// <summary>
        /// VB/C#で書かれた追加用アプリケーションの初期化
        /// </summary>
        /// <param name="assem"></param>
        /// <param name="namespaceString"></param>
        /// <returns></returns>
        private IEntryPoint LoadAddIn_NoRuntime(Assembly assem, string namespaceString)
        {
            try
            {
                // GetTypes can throw when some types fail to load; the catch below then makes this
                // return null.
                foreach (Type t in assem.GetTypes())
                {
                    // Nested classes are left out, because IsPublic is false for them. Only public
                    // concrete classes in the expected namespace are considered.
                    if (t != null && t.IsClass && t.IsPublic && t.IsAbstract == false && t.Namespace == namespaceString)
                    {
                        // Only classes deriving from ApplicationEntryPoint qualify, and the first
                        // such class in GetTypes order is used.
                        if (t.IsSubclassOf(typeof(ApplicationEntryPoint)) == true)
                        {
                            // アドインの機能を提供するクラスを生成
                            ApplicationEntryPoint ep = (ApplicationEntryPoint)Activator.CreateInstance(t);
                            // The host object is handed over before the three setup calls, which
                            // run in the order shown.
                            ep.RemoteObject = application;
                            ((IEntryPoint)ep).Initialize(null);
                            ((IEntryPoint)ep).InitializeDataBindings();
                            ((IEntryPoint)ep).FinishInitialization();

                            return ep;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // An exception in any setup call also ends here, and the half-built instance is
            // dropped; LoadAddIn then records LoadError.
            return null;
        }

        /// <summary>
        /// 追加アプリケーションのアセンブリを読み込む
        /// </summary>
        /// <param name="addInPath"></param>
        /// <returns></returns>
        private Assembly LoadAssembly(string addInPath)
        {
            try
            {
                byte[] assembly = null;
                byte[] debugSymbols = null;

                // Loading from a byte array means the DLL file is not kept open once this returns.
                using (FileStream stream = new FileStream(addInPath, FileMode.Open, FileAccess.Read))
                {
                    assembly = new byte[stream.Length];
                    stream.Read(assembly, 0, (int)stream.Length);
                }

                {
                    bool isDebugSymbols = false;

                    // PDB
                    {
                        // The buffer holds up to 260 characters, and its capacity is passed as the
                        // size.
                        StringBuilder optPdbFilePath = new StringBuilder(260);

                        // A nonzero return is taken to mean a path was written into the buffer.
                        int rc = GetDebugPdbFilePath(addInPath, optPdbFilePath, (uint)optPdbFilePath.Capacity);
                        if (rc != 0)
                        {
                            string pdbPath = optPdbFilePath.ToString();
                            if (!string.IsNullOrEmpty(pdbPath))
                            {
                                // If the PDB is missing, the assembly is loaded without debug
                                // symbols.
                                if (File.Exists(pdbPath))
                                {
                                    using (FileStream stream = new FileStream(pdbPath, FileMode.Open, FileAccess.Read))
                                    {
                                        debugSymbols = new byte[stream.Length];
                                        stream.Read(debugSymbols, 0, (int)stream.Length);
                                        isDebugSymbols = true;
                                    }
                                }
                            }
                        }
                    }
                    if (!isDebugSymbols)
                    {
                        return Assembly.Load(assembly);
                    }
                    else
                    {
                        return Assembly.Load(assembly, debugSymbols);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure in reading, the native call or Assembly.Load yields null, and
                // LoadAddIn then returns false.
                return null;
            }
        }

        /// <summary>
        /// 読み込まれたアセンブリが参照しているObleTia.WelnoRex.Libraryのアセンブリ名称から
        /// 読み込み可能かどうかを判断。
        /// </summary>
        /// <param name="assem"></param>
        /// <returns></returns>
        private AddInStatus CheckReferencedAssembly(Assembly assem)
        {
            // LoadError is the default, so a DLL that references none of the four library names,
            // such as one using only System, is never started.
            AddInStatus result = AddInStatus.LoadError;
            try
            {
                // The first matching reference decides the result, and the loop stops there.
                foreach (AssemblyName item in assem.GetReferencedAssemblies())
                {
                    string name = item.Name;
                    if (name == "ObleTia.WelnoRex.Library.v7")
                    {
                        result = AddInStatus.NoRuntime;
                        break;
                    }
                    else if (name == "ObleTia.WelnoRex.Library.v5")
                    {
                        result = AddInStatus.OldVersionNoRuntimeV2;
                        break;
                    }
                    else if (name == "ObleTia.WelnoRex.LibraryProxy.v5")
                    {
                        result = AddInStatus.OldVersionProxyV2;
                        break;
                    }
                    else if (name == "ObleTia.WelnoRex.LibraryProxy")
                    {
                        result = AddInStatus.OldVersionProxyV1;
                        break;
                    }
                }
            }
            catch
            {
                // The result is returned as it stood when the exception occurred, which is
                // LoadError if no match was found yet.
                return result;
            }
            return result;
        }

        /// <summary>
        /// 追加アプリケーションの削除
        /// </summary>
        /// <param name="addInInfo"></param>
        /// <returns></returns>
        private bool UnloadAddIn(AddInInfo addInInfo)
        {
            if (addInInfo == null)
            {
                return false;
            }
            // Loaded is true only for NoRuntime, so entries with errors or older versions return
            // false here.
            if (!addInInfo.Loaded)
            {
                return false;
            }

            IEntryPoint unloadData = addInInfo.AddIn;      // 削除用のデータを取得
            if (unloadData == null)
            {
                return false;
            }

            // 初期化エラーのときにはOnShutdownメソッドを呼び出さない
            try
            {
                // This repeats the status test already made through Loaded.
                if (addInInfo.AddInStatus == AddInStatus.NoRuntime)
                {
                    // An exception from the plug-in's shutdown is swallowed, so the entry is still
                    // reset below.
                    unloadData.OnShutdown();  // アドイン側の追加用アプリケーション終了処理を呼び出す
                }
            }
            catch
            {
            }
            // Only the reference and status are reset. LoadBehavior is left for the caller to
            // change.
            addInInfo.AddIn = null;
            addInInfo.AddInStatus = AddInStatus.NotLoaded;
            return true;
        }
        #endregion

    }
}
