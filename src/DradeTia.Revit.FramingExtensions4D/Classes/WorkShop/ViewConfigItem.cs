/*
 * Renames a Revit view to a prefixed name and reports whether the view ends up with exactly that
 * name. With retrying on, it tries up to 50 numbered variants until one sticks, but the result is
 * still judged against the unnumbered name.
 */
using System.Text;

using Autodesk.Revit.DB;

using DradeTia.ElementUtils;

namespace DradeTia.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {
        /// <summary>
        /// Returns false only when the view ends up with a name other than prefix + name, a refused
        /// rename included. A null view or a blank combined name return true.
        /// </summary>
        public bool SetViewName(View? view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        string newName = name;
                        string newNameLocal = newName;
                        //delete all ending digits
                        while (newNameLocal.Length > 0 && char.IsDigit(newNameLocal[newNameLocal.Length - 1])) newNameLocal = newNameLocal.Substring(0, newNameLocal.Length - 1);
                        // The first pass tries the name as passed, so at most 49 numbered variants
                        // follow, and the one built on the last pass is never tried.
                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + newName);
                                if (view.GetViewName() == viewNamePrefix + newName) break;
                                // A space goes between the base and the counter only if the base
                                // lacks one, so "Plan2" yields "Plan 1".
                                if (newNameLocal[newNameLocal.Length - 1] != ' ') newNameLocal += " ";
                                newName = newNameLocal + i.ToString();
                            }
                            catch
                            {
                                // After an exception, the next candidate is the whole passed name
                                // with the counter appended directly.
                                newName = name + i.ToString();
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            view.SetViewName(viewNamePrefix + name);
                        }
                        catch
                        {
                            // A taken name leaves the view as it was; the check below reports it.
                        }
                    }
                    // A numbered variant that stuck still fails this comparison.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog) Forms.AssemblyErrorReport.AssemblyErrorLoger.Log(WorkshopDrawings.Assembly.Log.ReportItemType.Error, view, string.Format(Resources.ML.SmartAssembliesML.GetString(Resources.ML.SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        return false;
                    }
                }
            }
            catch
            {

            }
            // Any exception from the name check or the logging is swallowed, and the method
            // returns true.
            return true;
        }
    }
}
