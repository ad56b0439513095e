/*
 * Holds four tab providers for the main-element geometry node, each mapping a few settings to an
 * inner tab image file name. Every provider fixes its key, caption and side image in its
 * constructor. Its RefreshTabImages is invoked with the shared settings view model whenever
 * settings change. It appends suffix letters to a base name in a fixed order and stores the result
 * as a relative path under Resources\Images\SM\Tabs. An exception in any refresh leaves the
 * earlier image in place.
 */
using System;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using DradeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace DradeTia.Revit.FramingExtensions4D.Forms
{
    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider() : base()
        {

            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            TabOutterImage = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NonStandartCutsSide.png";

        }

        /// <summary>
        /// Suffixes come in a fixed order: TL or NS from the positioning rule, then J when
        /// non-standard cuts are joined. For example, Regular with joining gives
        /// NonStandartCutsTLJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string imageName = "NonStandartCuts";

                // The else if keeps the two rule suffixes exclusive. Any other rule value adds no
                // rule suffix, and the name moves straight to the join check.
                if (settings.PositioningRule == DimensionPositioningRules.Regular)
                {
                    imageName = $"{imageName}TL";
                }    else if (settings.PositioningRule == DimensionPositioningRules.NonStandart)
                {
                    imageName = $"{imageName}NS";
                }

                if (settings.JoinNonStandartCuts)
                {
                    imageName = $"{imageName}J";
                }

                imageName = $"{imageName}.png";

                TabInnerImage = $@"..\Resources\Images\SM\Tabs\{imageName}";

            }
            catch (Exception ex)
            {


            }
        }
    }
    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {
        public StandartCutsTabProvider() : base()
        {

            TAG = "StandartCuts";
            DisplayName = "StandardCuts";
            TabOutterImage = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\StandartCutsSide.png";

        }

        /// <summary>
        /// JALL takes precedence over J, so when both join flags are set only JALL is added.
        /// NonStandart with only JoinStandartCuts gives StandartCutsNSJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string imageName = "StandartCuts";

                if (settings.PositioningRule == DimensionPositioningRules.Regular)
                {
                    imageName = $"{imageName}TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.NonStandart)
                {
                    imageName = $"{imageName}NS";
                }

                if (settings.JoinStandartAndNonStandartCuts)
                {
                    imageName = $"{imageName}JALL";
                }else if (settings.JoinStandartCuts)
                {
                    imageName = $"{imageName}J";
                }


                imageName = $"{imageName}.png";

                TabInnerImage = $@"..\Resources\Images\SM\Tabs\{imageName}";

            }
            catch (Exception ex)
            {


            }
        }
    }
    public class OpeningsTabProvider : TreeViewTabProviderBase
    {
        public OpeningsTabProvider() : base()
        {

            TAG = "Openings";
            DisplayName = "Openings";
            TabOutterImage = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\OpeningsSide.png";

        }

        /// <summary>
        /// Adds the rule suffix, then J for openings joined in one line, and then always exactly
        /// one of DO or DC.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string imageName = "Openings";

                if (settings.PositioningRule == DimensionPositioningRules.Regular)
                {
                    imageName = $"{imageName}TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.NonStandart)
                {
                    imageName = $"{imageName}NS";
                }

                if (settings.JoinOpeningsInOneLine)
                {
                    imageName = $"{imageName}J";
                }

                // Only a threshold above 4 selects DO, and 4 or less selects DC. Regular, joined,
                // threshold 5 gives OpeningsTLJDO.png, while threshold 4 gives OpeningsTLJDC.png.
                if (settings.CutIsOpeningIfBiggerThen>4) {
                    imageName = $"{imageName}DO";
                        }
                else {
                    imageName = $"{imageName}DC";

                }

                imageName = $"{imageName}.png";

                TabInnerImage = $@"..\Resources\Images\SM\Tabs\{imageName}";

            }
            catch (Exception ex)
            {


            }
        }
    }
    /// <summary>
    /// Uses the JointDimensions image set and reads only the split-on-equality flag of the
    /// main-element settings.
    /// </summary>
    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider() : base()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
            TabOutterImage = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\JointDimensionsSide.png";

        }
       

        /// <summary>
        /// A single flag decides between JointDimensions.png and JointDimensionsJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string imageName = "JointDimensions";
                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                {
                    imageName = $"{imageName}J";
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
