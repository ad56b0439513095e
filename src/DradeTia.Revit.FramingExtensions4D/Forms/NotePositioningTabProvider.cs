/*
 * Encodes the note-positioning settings in the name of the tab's inner image. The constructor
 * fixes key, caption and side image. RefreshTabImages, invoked with the shared settings, appends
 * one letter per active option and stores a relative path under the Tabs image folder.
 */
using System;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using DradeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace DradeTia.Revit.FramingExtensions4D.Forms
{
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {

        public NotePositioningTabProvider() : base()
        {

            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NotePositioningSide.png";

        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                string imageName = "NotePositioning";

                // Underline side letters are only considered while underlines are switched on, so
                // side flags left set with underlines off add nothing.
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {

                    // Sides are appended in the fixed order T, B, L, R. Top and right with joined
                    // corners gives NotePositioningTRC.png.
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                    {
                        imageName = $"{imageName}T";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                    {
                        imageName = $"{imageName}B";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                    {
                        imageName = $"{imageName}L";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                    {
                        imageName = $"{imageName}R";
                    }

                }

                // C is checked independently of the underline switch, so joined corners alone give
                // NotePositioningC.png.
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                {
                    imageName = $"{imageName}C";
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
