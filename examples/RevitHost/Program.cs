// Plays Revit's part and no more: starts the command that the add-in manifest beside it names, as
// Revit would, on a small model built on the Revit stand-in and selected, and prints what it changed.
//   RevitHost.exe <full class name> [--TrussMode=<mode>] [--Auto=<true|false>] <family name>...
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

var names = args.Where(a => !a.StartsWith("--")).ToList();
var className = names.FirstOrDefault();

// Revit finds the command in the manifest, loads its assembly from the manifest's folder, and runs
// only a class that carries the Transaction attribute.
var folder = AppDomain.CurrentDomain.BaseDirectory;
var addIn = XDocument.Load(Path.Combine(folder, "DradeTia.addin")).Root.Elements("AddIn")
    .FirstOrDefault(a => (string)a.Element("FullClassName") == className);
if (addIn == null)
{
    Console.WriteLine("DradeTia.addin names no command " + className);
    return 1;
}
var type = Assembly.LoadFrom(Path.Combine(folder, (string)addIn.Element("Assembly"))).GetType(className, true);
if (!type.IsDefined(typeof(TransactionAttribute), false))
{
    Console.WriteLine(type.FullName + " has no Transaction attribute; Revit does not run it.");
    return 1;
}

var document = new Document();
var journal = new System.Collections.Generic.Dictionary<string, string>();
foreach (var arg in args.Where(a => a.StartsWith("--")))
{
    var pair = arg.Substring(2).Split(new[] { '=' }, 2);
    journal[pair[0]] = pair.Length > 1 ? pair[1] : "";
}

// One family instance per family name; each carries the two parameters a 3D grid family has.
var instances = names.Skip(1).Select(name =>
{
    var instance = new FamilyInstance(new FamilySymbol(new Family(document, name), name));
    instance.AddParameter("Truss Mode", StorageType.String);
    instance.AddParameter("Auto", StorageType.Integer);
    return instance;
}).ToList();

var uiDocument = new UIDocument(document);
uiDocument.Selection.SetElementIds(instances.Select(i => i.Id).ToList());
var commandData = new ExternalCommandData(new UIApplication(uiDocument)) { JournalData = journal };

string message = "";
var result = ((IExternalCommand)Activator.CreateInstance(type)).Execute(commandData, ref message, new ElementSet());

Console.WriteLine("Result: " + result + (message == "" ? "" : " (" + message + ")"));
foreach (var instance in instances)
{
    Console.WriteLine(instance.Id + " " + instance.Symbol.Family.Name + ": Truss Mode=" + instance.LookupParameter("Truss Mode").AsString()
        + ", Auto=" + (instance.LookupParameter("Auto").HasValue ? instance.LookupParameter("Auto").AsInteger().ToString() : ""));
}
return result == Result.Succeeded ? 0 : 1;
