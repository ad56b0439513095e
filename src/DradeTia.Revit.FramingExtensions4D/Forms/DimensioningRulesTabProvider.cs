/*
 * Builds the dimensioning-rules tab's inner image name from the positioning rule in the settings
 * view model, after the constructor has set the fixed key, caption and side image.
 */
using System;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using DradeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace DradeTia.Revit.FramingExtensions4D.Forms
{
    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider() : base()
        {

            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensioningRulesSide.png";

        }

        /// <summary>
        /// Regular adds TL and NonStandart adds NS. Since the rule holds one value, at most one
        /// suffix applies, and any other rule gives DimensioningRules.png. A thrown exception
        /// leaves the previous inner image unchanged.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string imageName = "DimensioningRules";

                if (settings.PositioningRule == DimensionPositioningRules.Regular)
                {
                    imageName = $"{imageName}TL";
                }
                if (settings.PositioningRule == DimensionPositioningRules.NonStandart)
                {
                    imageName = $"{imageName}NS";
                }

                imageName = $"{imageName}.png";

                TabInnerImage = $@"..\Resources\Images\SM\Tabs\{imageName}";

            }
            catch (Exception ex)
            {


            }
        }
    }
}
