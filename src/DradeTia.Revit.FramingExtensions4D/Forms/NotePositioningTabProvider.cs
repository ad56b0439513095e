using System;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using DradeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace DradeTia.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Tab provider for note positioning. The inner preview image name encodes the underline sides
    /// and whether corners are joined.
    /// </summary>
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {

        public NotePositioningTabProvider() : base()
        {

            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NotePositioningSide.png";

        }

        /// <summary>
        /// Suffixes are appended in a fixed order: T, B, L, R, then C. For example, top and right
        /// underlines with joined corners give "NotePositioningTRC.png".
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string ss = "NotePositioning";

                // The side flags are ignored unless underlines are turned on. Corner joining is
                // checked separately.
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {

                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                    {
                        ss = $"{ss}T";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                    {
                        ss = $"{ss}B";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                    {
                        ss = $"{ss}L";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                    {
                        ss = $"{ss}R";
                    }

                }

                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                {
                    ss = $"{ss}C";
                }

                ss = $"{ss}.png";

                TabInnerImage = $@"..\Resources\Images\SM\Tabs\{ss}";

            }
            catch (Exception ex)
            {


            }
        }

    }
}
