/*
 * A plain tree tab that takes its caption and tag directly from its constructor arguments, with no
 * image handling.
 */
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;

namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        public TreeWindowTab(string displayName, string tag)
        {
            TAG = tag;
            DisplayName = displayName;
        }
    }
}
