/*
 * Chooses the side image of the dimensioning-priority tab from whichever priority entry is
 * currently selected. The constructor sets fixed outer and inner pack URIs. RefreshTabImages,
 * called with the shared settings, replaces only the outer side image and leaves the inner image
 * as set at construction.
 */
using System;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using DradeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using DradeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;

namespace DradeTia.Revit.FramingExtensions4D.Forms
{
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {

        public DimensionPriorityTabProvider() : base()
        {

            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensionPrioritySide.png";
            TabInnerImage = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\DimensioningPriority.png";

        }

        /// <summary>
        /// This provider rewrites TabOutterImage rather than TabInnerImage, always as an absolute
        /// pack URI into the TabSide folder.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "DimensionPrioritySide";
                // The inner try covers the lookup of the selected priority. If that throws,
                // imageName keeps its base value and the plain DimensionPrioritySide.png is still
                // assigned below.
                try
                {

                    // Find returns the first entry with IsSelected set, so if several are selected
                    // only the earliest in list order counts. With none selected, no suffix is
                    // added.
                    var selectedPriority = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
                    if (selectedPriority != null)
                    {
                        // Each listed item type adds a two-letter suffix; for example, OpeningOnly
                        // gives DimensionPrioritySideOO.png. Notch and Hole both map to HE, and a
                        // type not listed here adds nothing.
                        switch (selectedPriority.Item)
                        {
                            case (DimensionableItemType.Hole):
                                imageName = $"{imageName}HE";
                                break;
                            case (DimensionableItemType.OpeningOnly):
                                imageName = $"{imageName}OO";
                                break;
                            case (DimensionableItemType.House):
                                imageName = $"{imageName}HH";
                                break;
                            case (DimensionableItemType.RafterSeat) :
                                imageName = $"{imageName}RB";
                                break;
                            case (DimensionableItemType.WallSection) :
                                imageName = $"{imageName}WS";
                                break;
                            case (DimensionableItemType.ProfileChange) :
                                imageName = $"{imageName}PC";
                                break;
                            case (DimensionableItemType.Notch) :
                                imageName = $"{imageName}HE";
                                break;
                            case (DimensionableItemType.TendoneLink) :
                                imageName = $"{imageName}TD";
                                break;
                            case (DimensionableItemType.StandardCut) :
                                imageName = $"{imageName}SC";
                                break;
                            case (DimensionableItemType.NonStandardCut):
                                imageName = $"{imageName}NC";
                                break;
                        }

                    }

                }
                catch (Exception ex)
                {

                }

                TabOutterImage = $@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\{imageName}.png";

            }
            catch (Exception ex)
            {


            }
        }

    }
}
