/*
 * Ignores the element and faces and hands back the settable Cuts list, which starts empty.
 */
using DradeTia.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using DradeTia.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace DradeTia.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = [];

        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            // The same list instance is returned, so a caller's edits also change Cuts.
            return Cuts;
        }
    }
}
