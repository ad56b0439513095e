/*
 * Bundles a view, a list of elements or linked elements, and a tagging configuration as plain
 * settable properties, with no logic of its own.
 */
using System.Collections.Generic;
using DradeTia.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using DradeTia.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using Autodesk.Revit.DB;

namespace DradeTia.Revit.SmartTags;

internal class ElementsToTag
{
    public View View { get; set; }
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig { get; set; }
}
