/*
 * Derives the tab's inner image from which main-element priority sides are enabled in the settings
 * view model. The constructor fixes the tab's key, caption and side image. RefreshTabImages is
 * later invoked with the shared settings and rebuilds TabInnerImage as a relative path.
 */
using System;
using System.Windows.Controls;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using DradeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using DradeTia.Wpf.Extensions;

namespace DradeTia.Revit.FramingExtensions4D.Forms
{
    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider() : base()
        {
           
            TAG = "CommonDimensioningInView";
            DisplayName= "Common Dimensioning in View";
            TabOutterImage = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\CommonDimensioningSide.png";
         
        }

        /// <summary>
        /// Appends F, S and B in that fixed order for each side whose check returns true. Front and
        /// Back without Side give CommonDimensioningFB.png, and with none enabled the file is
        /// CommonDimensioning.png. An exception leaves the previous inner image in place.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                
                string imageName ="CommonDimensioning";

                if (settings.MainElementPriorities.Front())
                {
                    imageName = $"{imageName}F";
                }
                if (settings.MainElementPriorities.Side())
                {
                    imageName = $"{imageName}S";
                }
                if (settings.MainElementPriorities.Back())
                {
                    imageName = $"{imageName}B";
                }

                 

                imageName =$"{imageName}.png";

                this.TabInnerImage = $@"..\Resources\Images\SM\Tabs\{imageName}";

            }catch(Exception ex)
            {

            }
        }
    }
}
