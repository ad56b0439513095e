// Plays Revit's part and no more: builds a small model on the Revit stand-in, selects it, runs the
// add-in's command as Revit would, and prints what the command changed.
//   RevitHost.exe [--TrussMode=<mode>] [--Auto=<true|false>] <family name>...
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DradeTia.Revit.TrussRT;

var document = new Document();
var journal = new System.Collections.Generic.Dictionary<string, string>();
foreach (var arg in args.Where(a => a.StartsWith("--")))
{
    var pair = arg.Substring(2).Split(new[] { '=' }, 2);
    journal[pair[0]] = pair.Length > 1 ? pair[1] : "";
}

// One family instance per family name; each carries the two parameters a 3D grid family has.
var instances = args.Where(a => !a.StartsWith("--")).Select(name =>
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
var result = new Core().Execute(commandData, ref message, new ElementSet());

Console.WriteLine("Result: " + result + (message == "" ? "" : " (" + message + ")"));
foreach (var instance in instances)
{
    Console.WriteLine(instance.Id + " " + instance.Symbol.Family.Name + ": Truss Mode=" + instance.LookupParameter("Truss Mode").AsString()
        + ", Auto=" + (instance.LookupParameter("Auto").HasValue ? instance.LookupParameter("Auto").AsInteger().ToString() : ""));
}
return result == Result.Succeeded ? 0 : 1;
