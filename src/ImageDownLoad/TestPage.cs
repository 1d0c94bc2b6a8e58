/*
 * Builds one stub control per child element of the XML file in args[0], keyed by its Name
 * attribute, then runs Page_Loaded against them and prints the progress text, image size and byte
 * count.
 */
#:project ImageDownLoad/ImageDownLoad.csproj
#:property Nullable=disable
// Does the Silverlight plug-in's part for the page given.
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

var page = new ImageDownLoad.Page();
foreach (var element in XElement.Load(args[0]).Elements())
{
    page.Names[element.Attributes().Single(a => a.Name.LocalName == "Name").Value] = Activator.CreateInstance(
        typeof(Canvas).Assembly.GetType("System.Windows.Controls." + element.Name.LocalName));
}
// Relative download addresses resolve against the XML file's own path.
Downloader.BaseUri = new Uri(Path.GetFullPath(args[0]));
page.Page_Loaded(page, EventArgs.Empty);
var image = (Image)page.FindName("imgDownload");
Console.WriteLine($"{((TextBlock)page.FindName("txtProgress")).Text}, image {image.Width}x{image.Height}, {image.Source.Length} bytes");
