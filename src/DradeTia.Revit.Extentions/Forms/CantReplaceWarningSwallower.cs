/*
 * Inspects each failure message raised during a Revit transaction and chooses its outcome. The
 * transaction rolls back when any failure already has three or more attempted resolution types, or
 * is the family CannotMakeTypeCB failure; otherwise processing continues.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;

namespace DradeTia.Revit.Extentions.Forms;

public class CantReplaceWarningSwallower : IFailuresPreprocessor
{
    public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
    {
        var failMessagesToResolve = new List<FailureResolutionType>();
        var failMessagesToDelete = new List<FailureMessageAccessor>();
        IList<FailureMessageAccessor> fma = failuresAccessor.GetFailureMessages();
        string transactionName = failuresAccessor.GetTransactionName();

        foreach (FailureMessageAccessor failure in fma)
        {
            // Counts resolution types already tried on this failure, so the first failure to reach
            // three ends the loop with a rollback.
            var failedResolutions = failuresAccessor.GetAttemptedResolutionTypes(failure);           
            if (failedResolutions.Count >= 3)
            {
                // already sent 3 resolution attempts for this failure - rollback the transaction instead 
                TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                return FailureProcessingResult.ProceedWithRollBack;
            }

            // Failures regarding wrong family are resolved by rolling back the corresponding transaction
            if (failure.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
            {
                return FailureProcessingResult.ProceedWithRollBack;
            }
        }

        // Reached only when no failure forced a rollback, including when there are no failure
        // messages.
        return FailureProcessingResult.Continue;
    }
}
