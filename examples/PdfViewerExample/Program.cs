// Example of the PDF-viewer binding: dotnet run --project examples/PdfViewerExample -- [pages] [value]
// Every value below is computed by the library's Java classes, reached through the binding.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Com.Github.Evdalix.Pdfviewer.Listener;
using Com.Github.Evdalix.Pdfviewer.Util;

// The first argument is the page count, default 3. int.Parse throws on anything but an integer.
var pages = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 3;
// The second is a float, default 7.5, parsed with a dot as the decimal point.
var value = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 7.5f;

// PartSize is set to 32 times the value, so 7.5 gives 240.
Constants.PartSize = value * 32;
Console.WriteLine($"Constants.PartSize = {Constants.PartSize}");
Console.WriteLine($"MathUtils.Ceil({value}) = {MathUtils.Ceil(value)}, Floor = {MathUtils.Floor(value)}, Limit to 0..{pages} = {MathUtils.Limit(value, 0f, pages)}");
Console.WriteLine($"Util.GetDP({pages}) = {Util.GetDP(new Android.App.Activity(), pages)} px at density 3");
Console.WriteLine($"Util.ToByteArray: {Util.ToByteArray(new MemoryStream(new byte[pages])).Length} bytes");
Console.WriteLine($"FitPolicy values: {string.Join(", ", FitPolicy.Values().Select(p => p.ToString()))}");

var callbacks = new Callbacks();
callbacks.LoadComplete += (sender, e) => Console.WriteLine($"LoadComplete: {e.P0} pages");
callbacks.PageChange += (sender, e) => Console.WriteLine($"PageChange: page {e.P0 + 1} of {e.P1}");
// Requests one LoadComplete, then one PageChange per page. The handler adds one to the zero-based
// index, so 3 pages print page 1 of 3 through page 3 of 3.
callbacks.CallOnLoadComplete(pages);
for (var page = 0; page < pages; page++)
{
    callbacks.CallOnPageChange(page, pages);
}
