/*
 * Tests the add-in manager against a temporary folder tree made fresh for each test. The
 * constructor copies the example add-in's build output, compiles small add-ins with
 * CSharpCodeProvider and writes their option files, and Dispose deletes the tree. Each add-in
 * folder is one case: a working add-in, one with no library reference, one built against an older
 * library, one with the current library but no entry-point class, and one with no options file.
 * Every test calls Connect before reading AddInList, which is built from AddInPaths. The tests
 * then drive loading, unloading and Disconnect, checking statuses, load behaviors and the option
 * files written back.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using CadHost;
using Microsoft.CSharp;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.VstaIntegration;
using RcLibraryClass;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The add-in manager over add-in folders laid out in a temporary folder: the example add-in's
    /// build output, and small add-ins compiled here.
    /// </summary>
    public class AddInManagerTests : IDisposable
    {
        /// <summary>
        /// A unique folder under the temp path for each instance. xUnit builds a new instance for
        /// each test, so tests never share add-in folders.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "addins-" + Guid.NewGuid().ToString("N"));
        readonly HostApplication application = new HostApplication(null, new CommandManagerClass());
        readonly VstaRunTimeIntegration manager = new VstaRunTimeIntegration();

        public AddInManagerTests()
        {
            // The example add-in must already be built. Its path is found from this source file's
            // folder, so the tests fail if the example's AddIns output is absent.
            string sample = Path.Combine(SourceFolder(), "..", "examples", "SampleAddIn", "bin", "AddIns", "SampleAddIn");
            Directory.CreateDirectory(Path.Combine(root, "SampleAddIn"));
            // The .xml files are left out so that WriteOptions below gives the copy a known
            // options file with LoadBehavior 1.
            foreach (string file in Directory.GetFiles(sample).Where(f => !f.EndsWith(".xml")))
            {
                File.Copy(file, Path.Combine(root, "SampleAddIn", Path.GetFileName(file)));
            }
            WriteOptions("SampleAddIn", 1);
            // A folder with no assembly; the listing test expects no entry for it.
            Directory.CreateDirectory(Path.Combine(root, "Empty"));

            string library = typeof(Application).Assembly.Location;
            // The older library is compiled into the root itself, not into an add-in folder. Only
            // OldLibrary's reference reaches it, and the listing test does not expect it in the
            // list.
            string old = Path.Combine(root, "ObleTia.WelnoRex.Library.v5.dll");
            Compile(old, "namespace Old { public class Api { } }");
            // NoLibrary references nothing, OldLibrary only the old library, and NoEntry the
            // current library but with no entry-point class. The load test expects all three to
            // end with error statuses.
            AddIn("NoLibrary", "namespace NoLibrary { public class Tool { } }", 1);
            AddIn("OldLibrary", "namespace OldLibrary { public class Tool { public object Api = new Old.Api(); } }", 1, old);
            AddIn("NoEntry", "namespace NoEntry { public class Tool { public object App = typeof(ObleTia.WelnoRex.Application); } }", 1, library);
            // A null load behavior writes no options file, so Idle is expected to read as
            // LoadBehavior 0.
            AddIn("Idle", "namespace Idle { public class Tool { } }", null);

            // The second path does not exist; the tests expect Connect to pass over it without
            // failing.
            manager.AddInPaths = new List<string> { root, Path.Combine(root, "missing") };
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        /// <summary>
        /// CallerFilePath fills path with this source file's path at compile time. The result is
        /// the tests folder in the source tree, not the build output folder.
        /// </summary>
        static string SourceFolder([CallerFilePath] string path = "") => Path.GetDirectoryName(path);

        static void Compile(string path, string source, params string[] references)
        {
            // CompilerParameters(references, path) writes the assembly to path on disk. If
            // compiling fails, the compiler output becomes the assertion message.
            var result = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(references, path), source);
            Assert.False(result.Errors.HasErrors, string.Join("\n", result.Output.Cast<string>()));
        }

        /// <summary>
        /// Builds the layout name/name.dll, with name.config.xml beside it when a load behavior is
        /// given; Location and OptionsPath are expected to point at these two files.
        /// </summary>
        void AddIn(string name, string source, int? loadBehavior, params string[] references)
        {
            Directory.CreateDirectory(Path.Combine(root, name));
            Compile(Path.Combine(root, name, name + ".dll"), source, references);
            if (loadBehavior != null)
            {
                WriteOptions(name, loadBehavior.Value);
            }
        }

        /// <summary>
        /// The same XML shape that LoadBehaviorIn reads back after Disconnect.
        /// </summary>
        void WriteOptions(string name, int loadBehavior) =>
            File.WriteAllText(Path.Combine(root, name, name + ".config.xml"), $"<WelnoRexAddIn><LoadBehavior>{loadBehavior}</LoadBehavior></WelnoRexAddIn>");

        /// <summary>
        /// Single throws if the name is absent or listed twice, so each lookup also checks that the
        /// add-in appears exactly once.
        /// </summary>
        AddInInfo Find(string name) => manager.AddInList.Single(a => a.Name == name);

        [Fact]
        public void ConnectListsEachAddInWithItsDetailsAndLoadBehavior()
        {
            // A folder searched first whose only add-in holds text rather than an assembly. It is
            // expected to be left out of the list without stopping Connect.
            string other = Path.Combine(root, "Other");
            Directory.CreateDirectory(Path.Combine(other, "Broken"));
            File.WriteAllText(Path.Combine(other, "Broken", "Broken.dll"), "not an assembly");
            manager.AddInPaths.Insert(0, other);
            manager.Connect(application);

            // The names are sorted before comparing, so the check does not depend on the order in
            // which the manager lists folders.
            Assert.Equal(new[] { "Idle", "NoEntry", "NoLibrary", "OldLibrary", "SampleAddIn" }, manager.AddInList.Select(a => a.Name).OrderBy(n => n));
            var sample = Find("SampleAddIn");
            Assert.Equal(Path.Combine(root, "SampleAddIn", "SampleAddIn.dll"), sample.Location);
            Assert.Equal(Path.Combine(root, "SampleAddIn", "SampleAddIn.config.xml"), sample.OptionsPath);
            Assert.Equal(new Version(1, 0, 0, 0), sample.Version);
            Assert.Equal(1, sample.LoadBehavior);
            Assert.Equal(AddInStatus.NotLoaded, sample.AddInStatus);
            // Idle has no options file, so its load behavior reads as 0.
            Assert.Equal(0, Find("Idle").LoadBehavior);
        }

        [Fact]
        public void LoadAddInsStartsThoseWithLoadBehavior1()
        {
            manager.Connect(application);
            // LoadAddIns is expected to return false here, even though the same call loads the
            // sample add-in.
            Assert.False(manager.LoadAddIns(AppDomain.CurrentDomain));

            var sample = Find("SampleAddIn");
            // The sample is expected to report NoRuntime yet be Loaded, with its entry point
            // holding the application given to Connect.
            Assert.Equal(AddInStatus.NoRuntime, sample.AddInStatus);
            Assert.True(sample.Loaded);
            Assert.Equal("SampleAddIn.SampleAddInEntryPoint", sample.AddIn.GetType().FullName);
            Assert.Same(application, ((ApplicationEntryPoint)sample.AddIn).RemoteObject);
            Assert.Equal(1, sample.LoadBehavior);

            Assert.Equal(AddInStatus.LoadError, Find("NoLibrary").AddInStatus);
            // An add-in that fails to load is expected to have its load behavior set back to 0.
            Assert.Equal(0, Find("NoLibrary").LoadBehavior);
            Assert.Equal(AddInStatus.OldVersionNoRuntimeV2, Find("OldLibrary").AddInStatus);
            Assert.True(Find("OldLibrary").IsLoadError);
            Assert.Equal(0, Find("OldLibrary").LoadBehavior);
            Assert.Equal(AddInStatus.LoadError, Find("NoEntry").AddInStatus);
            // Idle has load behavior 0, so LoadAddIns leaves it not loaded.
            Assert.Equal(AddInStatus.NotLoaded, Find("Idle").AddInStatus);
        }

        [Fact]
        public void LoadAndUnloadByIndexThenDisconnectWritesTheOptions()
        {
            manager.Connect(application);
            // LoadAddIn and UnloadAddIn work by position in AddInList, so the positions are taken
            // after Connect has filled the list.
            int sample = manager.AddInList.IndexOf(Find("SampleAddIn"));
            int idle = manager.AddInList.IndexOf(Find("Idle"));
            // The indexes just outside the list, -1 and Count, are expected to return false rather
            // than throw.
            Assert.False(manager.LoadAddIn(AppDomain.CurrentDomain, -1));
            Assert.False(manager.LoadAddIn(AppDomain.CurrentDomain, manager.AddInList.Count));
            Assert.False(manager.UnloadAddIn(manager.AddInList.Count));

            Assert.True(manager.LoadAddIn(AppDomain.CurrentDomain, sample));
            // Loading an add-in that is already loaded is expected to return false.
            Assert.False(manager.LoadAddIn(AppDomain.CurrentDomain, sample));
            var output = new StringWriter();
            var console = Console.Out;
            // The console is redirected to capture the shut-down line the sample writes while
            // unloading. The finally block restores the console even if the unload throws, so
            // later tests write to the real console.
            Console.SetOut(output);
            try
            {
                Assert.True(manager.UnloadAddIn(sample));
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("SampleAddIn: shut down", output.ToString());
            // Unloading by hand is expected to set load behavior to 0, and a second unload is
            // expected to return false.
            Assert.Equal(0, manager.AddInList[sample].LoadBehavior);
            Assert.Equal(AddInStatus.NotLoaded, manager.AddInList[sample].AddInStatus);
            Assert.False(manager.UnloadAddIn(sample));

            Assert.True(manager.LoadAddIn(AppDomain.CurrentDomain, sample));
            // Idle is expected to fail to load when asked by index.
            Assert.False(manager.LoadAddIn(AppDomain.CurrentDomain, idle));
            // Disconnect is expected to clear the list and write each add-in's options. The
            // sample, loaded again, gets 1. Idle gets an options file holding 0, although the
            // constructor never wrote one for it.
            manager.Disconnect();

            Assert.Empty(manager.AddInList);
            Assert.Equal("1", LoadBehaviorIn(Path.Combine(root, "SampleAddIn", "SampleAddIn.config.xml")));
            Assert.Equal("0", LoadBehaviorIn(Path.Combine(root, "Idle", "Idle.config.xml")));
        }

        static string LoadBehaviorIn(string path) =>
            System.Xml.Linq.XDocument.Load(path).Root.Element("LoadBehavior").Value;
    }
}
