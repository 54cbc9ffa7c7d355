using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;

namespace SampleAddIn
{
    /// <summary>
    /// An add-in: the host's add-in manager creates it, hands it the application and initialises it.
    /// When a document opens it reads the document through the API and adds a command.
    /// </summary>
    public class SampleAddInEntryPoint : ApplicationEntryPoint
    {
        public override void Initialize(IServiceProvider serviceProvider)
        {
            Console.WriteLine("SampleAddIn: initialized");
            RemoteObject.DocumentOpened += OnDocumentOpened;
        }

        public override void OnShutdown()
        {
            RemoteObject.DocumentOpened -= OnDocumentOpened;
            Console.WriteLine("SampleAddIn: shut down");
        }

        void OnDocumentOpened(object sender, DocumentEventArgs e)
        {
            Document document = e.Document;
            Console.WriteLine("SampleAddIn: colour 17 RGB = 0x{0:X6}", document.Colors[17].RGB);
            Console.WriteLine("SampleAddIn: hatch patterns = {0}", document.CustomHatchs.Count);
            CircleShape circle = (CircleShape)document.GetShapeByNumber(0);
            Console.WriteLine("SampleAddIn: circle radius = {0}, area = {1:F3}", circle.Radius, circle.Area);

            Command command = RemoteObject.CommandManager.Commands.Add("SampleAddIn.Offset", "Offset");
            ParameterItem item = command.ParameterGroups.Add(ParameterItemType.Length).ParameterItem;
            Console.WriteLine("SampleAddIn: command step {0} at index {1}", item.ParameterType, item.Index);
        }
    }
}
