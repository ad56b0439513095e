/*
 * Uses AppDomain.CurrentDomain data slots as a string key/value store shared by all code running
 * in the same AppDomain. Typed getters and setters wrap fixed keys around GetValue and SetValue,
 * which swallow exceptions; GetValue falls back to a caller default. InitAppDomain seeds the
 * product and sub-product keys that ApplicationData reads when building paths, and the Is* checks
 * decide sub-product modes from those keys.
 */
using System;

namespace DradeTia.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// These key names are public mutable fields. Reassigning one changes which slot every
        /// later getter and setter uses.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";
        /// <summary>
        /// Reads the LibraryPathFull key. This differs from the LibraryPath key that
        /// SetComponentLibaryPath writes, and no setter in this class writes it.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsH73.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsH73.LibraryPath", path);
            }
            catch { }            
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsH73.LibraryPath", "");
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
               SetValue("DradeTia.Domain.LibraryPath", path);
            }
            catch{}            
        }
        
        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("DradeTia.Domain.LibraryPath", "");
            }
            catch {}
            return "";
        }
        
        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Any exception from SetData is swallowed, so a failed store is silent.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Whatever object sits in the slot is returned through ToString(). A missing slot, a null
        /// value or an exception all give defaulValue.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                object obj = AppDomain.CurrentDomain.GetData(code);
                if (obj != null)
                {
                    return obj.ToString();
                }
                return defaulValue;
            }
            catch
            {

            }
            return defaulValue;
        }

        /// <summary>
        /// True when either the main or the CLT sub-product key is exactly "DOCUMENTATION". The
        /// comparison is case-sensitive.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
            if (GetValue("ApplicationData_SubProductH73", "") == "DOCUMENTATION")
            {
                return true;
            }
            if (GetValue("ApplicationData_SubProductH73CLT", "") == "DOCUMENTATION")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when the main sub-product key is exactly "CLT" or "OAK".
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            if (GetValue("ApplicationData_SubProductH73", "") == "CLT" || GetValue("ApplicationData_SubProductH73", "") == "OAK")
            {
                return true;
            }
            return false;
        }

        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt()) { return true; }

            if (IsSmartDocumentation()) { return true; }

            return false;
        }

        /// <summary>
        /// Steps run in order inside one try. If any step throws, for example HideCancelButton, the
        /// remaining steps are skipped silently, and ActiveFunction is not reset to empty.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductH73, string ApplicationData_SubProductH73,string HelpURL)
        {
            try {
                SetValue("PelreLiaRevitBidExtentionsH73.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsH73.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductH73", ApplicationData_ProductH73);
                SetValue("ApplicationData_SubProductH73", ApplicationData_SubProductH73);                
                DradeTia.ProgressBar.Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsH73.ActiveFunction", "");
            }
            catch (Exception) { }
           

        }

        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductH73, string ApplicationData_SubProductH73, string HelpURL, string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductH73, ApplicationData_SubProductH73, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);           
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsH73.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsH73.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH73.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsH73.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH73.ActiveFunction", "");
        }

        public static string GetComponentName()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH73.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsH73.DisplayVersion", displayVersion);                       
        }

        public static string GetDisplayVersion()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH73.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsH73.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH73.ProgramDataForlder", "");
        }

        public static void ShowHelp()
        {
            try
            {
                
                string url = GetHelpUrl();
                if (url != null)
                {
                    DradeTia.Utilities.WebUtils.HttpLinkLauncher.OpenLink(url);
                }
            }
            catch (Exception)
            {
                
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsH73.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {

            }            
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// Builds a lookup key from the component's AppGuid parameter plus "HelpUrl". For example,
        /// a value "abc" reads the key "abcHelpUrl". A missing or blank parameter, an unset URL or
        /// any exception returns an empty string.
        /// </summary>
        public static string GetHelpAdress(Ac.Products.Component component)
        {
            try
            {
                var p = component.Parameters.Find(x => x.Key == "AppGuid");
                if (p != null && !string.IsNullOrWhiteSpace(p.Value))
                {

                    var url = GetValue(p.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(url))
                    {
                        return url;
                    }

                }
            }
            catch
            {

            }
            return string.Empty;
        }

        /// <summary>
        /// A null or blank language code is stored as "en", so a later GetDesiredLanguage never
        /// sees a blank set through this method.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        //start smartdock
        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }
        

        /// <summary>
        /// Returns a fixed default panel name when no value has been stored under the panel-name
        /// key.
        /// </summary>
        public static string GetPanelNameBySmartDock()
        {
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
        
        //end smartdock
    }
}
