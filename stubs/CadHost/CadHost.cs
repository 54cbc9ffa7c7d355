// Stand-in for the drawing program (a CAD system, not rebuilt here): the host's part, just enough to
// run the host library (004) and the add-in manager (003) together. It makes an engine document with
// a little content, wraps it in DocumentClass, hands it and a CommandManagerClass out through its own
// Application, starts the add-ins found in the folders named by its arguments, raises DocumentOpened
// and disconnects.
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.VstaIntegration;
using RcLibraryClass;

namespace CadHost
{
    /// <summary>
    /// The host's application: the active document and the command manager; the rest of the
    /// program is not there.
    /// </summary>
    public class HostApplication : Application
    {
        readonly Document document;
        readonly CommandManager commandManager;

        public HostApplication(Document document, CommandManager commandManager)
        {
            this.document = document;
            this.commandManager = commandManager;
        }

        public override Document ActiveDocument => document;

        public override CommandManager CommandManager => commandManager;

        public void OpenDocument(Document opened) => OnDocumentOpened(new DocumentEventArgs(opened));

        public override DocumentCollection Documents => throw new NotSupportedException();
        public override ObleTia.WelnoRex.Geometry.Geometry Geometry => throw new NotSupportedException();
        public override ObleTia.WelnoRex.UI.WindowCollection Windows => throw new NotSupportedException();
        public override ObleTia.WelnoRex.UI.ToolBarCollection ToolBars => throw new NotSupportedException();
        public override ObleTia.WelnoRex.UI.Window ActiveWindow => throw new NotSupportedException();
        public override ObleTia.WelnoRex.UI.TabView ActiveTabView => throw new NotSupportedException();
        public override IntPtr WindowHandle => throw new NotSupportedException();
        public override string ProductVersion => throw new NotSupportedException();
        public override ShapeFactory ShapeFactory => throw new NotSupportedException();
        public override ApplicationSettings Settings => throw new NotSupportedException();
        public override DxfLoadConverterSettings DxfLoadConverterSettings => throw new NotSupportedException();
        public override DxfSaveConverterSettings DxfSaveConverterSettings => throw new NotSupportedException();
        public override SxfSaveConverterSettings SxfSaveConverterSettings => throw new NotSupportedException();
        public override PdfSaveConverterSettings PdfSaveConverterSettings => throw new NotSupportedException();
        public override bool ShowDxfConverterSettingsDialog { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override bool ShowSxfConverterSettingsDialog { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override bool ShowPdfConverterSettingsDialog { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override void Quit() => throw new NotSupportedException();
    }

    static unsafe class Program
    {
        static void Main(string[] args)
        {
            CDJ2Doc* nativeDocument = Module1.CreateDocument();
            Draw2dDocument* draw = Module1.GetDrawDocument(nativeDocument);
            for (int i = 0; i < 257; i++)
            {
                Module1.AddColor(draw, (uint)(i * 0x010203) & 0xFFFFFF);
            }
            Module1.AddLinetype(draw, "ByLayer");
            Module1.AddLinetype(draw, "Continuous");
            Module1.AddLinewidth(draw, 0.0);
            Module1.AddLinewidth(draw, 0.35);
            Module1.AddHatchPattern(draw, 1, "Brick", true);
            Module1.AddHatchPattern(draw, 2, "Sand", false);
            Module1.AddCustomProperty(nativeDocument, "Project", "Sample");
            Module1.SetFeatureSetting(draw, FeatureSettingType.Dimension, 3, 1, 1);
            Module1.AddStyle(draw, FeatureSettingType.Dimension, "Standard", 7, 1, 1);
            Module1.AddCircle(draw, 10.0, 20.0, 5.0, 2, 1, 1);

            var document = new DocumentClass(nativeDocument);
            var application = new HostApplication(document, new CommandManagerClass());
            var addIns = new VstaRunTimeIntegration { AddInPaths = new List<string>(args) };
            addIns.Connect(application);
            addIns.LoadAddIns(AppDomain.CurrentDomain);
            foreach (AddInInfo addIn in addIns.AddInList)
            {
                Console.WriteLine("{0}: {1}, LoadBehavior {2}", addIn.Name, addIn.AddInStatus, addIn.LoadBehavior);
            }
            application.OpenDocument(document);
            addIns.Disconnect();
            document.Close();
        }
    }
}
