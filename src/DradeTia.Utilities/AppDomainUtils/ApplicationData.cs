/*
 * Builds and prepares file and folder paths under the user's roaming application-data folder, and
 * layers XML save, load, delete and rename helpers on top of them. Product and sub-product folder
 * names come from AppDomain values held by ConfigAppDomain, with resource strings as defaults, so
 * ConfigAppDomain.InitAppDomain should run before these helpers or the defaults are used. Most
 * path builders create missing folders segment by segment, then apply a FileExistsAction to any
 * file already at the resolved path. The XML helpers pass that path to Serializer. The file also
 * includes write-permission probes and helpers that add and remove entries in Revit's library-path
 * table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ac.Products;
using Autodesk.Revit.UI;
using DradeTia.Utilities.WebUtils;
using System.Xml.Serialization;
using DradeTia.Utilities.SerializationUtils;
using System.Windows.Forms;
using DradeTia.Utilities.FileUtils;

namespace DradeTia.Utilities.AppDomainUtils
{
    public class ApplicationData
    {

        /// <summary>
        /// Tells a path builder what to do when a file already exists at the resolved path. None
        /// returns the path unchanged. Delete removes the file first. DeleteOrAddIndex tries to
        /// delete it and, if deletion throws, picks the first free name with a numeric suffix.
        /// AddIndex always picks the first free suffixed name and leaves the existing file alone.
        /// </summary>
        public enum FileExistsAction
        {
            None = 0,

            Delete = 1,

            DeleteOrAddIndex = 2,

            AddIndex = 3,
        }

        /// <summary>
        /// Maps the flag to Delete or None. The XML readers pass false so that resolving the path
        /// never removes the file they are about to read.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            if (DeleteIfExist == true)
            {
                return ApplicationData.GetFileName(FileName, ApplicationData.FileExistsAction.Delete);
            }
            else
            {
                return ApplicationData.GetFileName(FileName, ApplicationData.FileExistsAction.None);
            }   
        }

        /// <summary>
        /// Same mapping as GetFileName(string, bool), but the file goes straight into the product
        /// folder with no sub-product level.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            if (DeleteIfExist == true)
            {
                return ApplicationData.GetFileNameInToolsFolder(FileName, ApplicationData.FileExistsAction.Delete);
            }
            else
            {
                return ApplicationData.GetFileNameInToolsFolder(FileName, ApplicationData.FileExistsAction.None);
            }
        }

        /// <summary>
        /// Returns appData\product\sub-product without creating anything. It does not apply the
        /// StaticFolder switch that GetFileName uses in CLT, OAK or DOCUMENTATION mode, so in those
        /// modes the two methods can resolve different folders.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            string appData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string defaultProductFolder = Properties.Resources.ApplicationData_ProductH73;
            string defaultSubProdductFolder = Properties.Resources.ApplicationData_SubProductH73;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH73", defaultProductFolder);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH73", defaultSubProdductFolder);

            // The _HACK key is read last, so when it is set it overrides both the configured and
            // the default sub-product.
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH73_HACK", subProductFolder);

            string folder = Path.Combine(productFolder, subProductFolder);

            return Path.Combine(appData, folder);   

        }

        /// <summary>
        /// Appends one folder to the product\sub-product folder and creates it unless told not to.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string path = GetApplicationDataAndToolFolder();

            path = Path.Combine(path, folderName);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(path))
            {
                InputOutputUtilities.CreateDirectory(path);
            }
            
            return path;
        }

        /// <summary>
        /// toolName takes the place of the configured sub-product, and the _HACK key is not
        /// consulted. Unlike the one-argument overload, this one does not create the folder unless
        /// asked.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string appData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string defaultProductFolder = Properties.Resources.ApplicationData_ProductH73;
            
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH73", defaultProductFolder);
            string subProductFolder = toolName;
            string folder = Path.Combine(productFolder, subProductFolder);

            string path = Path.Combine(appData, folder);

            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(path))
            {
                InputOutputUtilities.CreateDirectory(path);
            }
            
            return path;   
        }

        /// <summary>
        /// Takes both folder names exactly as given, with no configuration lookup, and creates
        /// nothing.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Stops at the product level, so the path is appData\product.
        /// </summary>
        public static string GetApplicationData()
        {
            
            string appData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string defaultProductFolder = Properties.Resources.ApplicationData_ProductH73;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH73", defaultProductFolder);

            return Path.Combine(appData, productFolder);

        }

        /// <summary>
        /// Main resolver. It prepares the name, picks product and sub-product folders from
        /// configuration, creates every missing folder, then applies fileExistsAction. The returned
        /// path may point to a file that does not exist yet.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            FileName = StringUtils.PrepareFileName(FileName);

            string appData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string defaultProductFolder = Properties.Resources.ApplicationData_ProductH73;
            string defaultSubProdductFolder = Properties.Resources.ApplicationData_SubProductH73;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH73", defaultProductFolder);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH73",defaultSubProdductFolder);

            // In CLT, OAK or DOCUMENTATION mode, the sub-product comes from the StaticFolder key.
            // If that key is unset, it falls back to the resource default, not to the configured
            // sub-product read just above.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH73StaticFolder", defaultSubProdductFolder);
            }

            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductH73_HACK", subProductFolder);

            string folder = Path.Combine(productFolder, subProductFolder);

            // Combining and then splitting lets FileName carry subfolders. With product P,
            // sub-product S and FileName "Reports\a.xml", fileNameOnly becomes "a.xml" and folder
            // becomes "P\S\Reports", so Reports is created as well.
            string filePathInFolder = Path.Combine(folder, FileName);
            string fileNameOnly = Path.GetFileName(filePathInFolder);
            folder = Path.GetDirectoryName(filePathInFolder);

            string fullFolder = Path.Combine(appData, folder);

            if (!Directory.Exists(fullFolder))
            {
                // Only backslash separators are split, and each missing segment is created in
                // turn, starting from appData.
                string[] folderNames = folder.Split('\\');
                string currentFolder = appData;

                foreach (string folderName in folderNames)
                {
                    currentFolder = Path.Combine(currentFolder, folderName);
                    if (!Directory.Exists(currentFolder))
                    {
                        Directory.CreateDirectory(currentFolder);
                    }
                }
            }

            
            string filePath = fullFolder + "\\" + fileNameOnly;
            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(filePath);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            // If deletion throws, for example because the file is open elsewhere,
                            // control drops into the indexing loop instead of failing.
                            File.Delete(filePath);
                        }
                        catch (Exception)
                        {
                            int index = 1;
                            do
                            {
                                // The index uses the original FileName and not fileNameOnly. If
                                // FileName contained a folder, that folder is dropped from the
                                // indexed path.
                                string indexedFileName = Path.GetFileNameWithoutExtension(FileName) + index + Path.GetExtension(FileName);
                                filePath = Path.Combine(fullFolder, indexedFileName);
                                index += 1;
                            }
                            while (File.Exists(filePath));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        // The suffix starts at 1 and counts up until no file has that name. For
                        // example, with a.xml and a1.xml present, the result is a2.xml. The
                        // existing file itself is never touched.
                        int i = 1;
                        do
                        {
                            string indexedFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                            filePath = Path.Combine(fullFolder, indexedFileName);
                            ++i;
                        }
                        while (File.Exists(filePath));
                        break;
                }
            }
            return filePath;

        }

        /// <summary>
        /// Works under the local (non-roaming) application-data folder. Of the FileExistsAction
        /// values, only Delete is acted on here; the others return the existing path unchanged.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, ApplicationData.FileExistsAction fileExistsAction)
        {
            string localAppData = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            var folder = Path.Combine(localAppData, Folder);   

            if (!Directory.Exists(folder))
            {
                // Folder may be nested. Each backslash-separated segment is created in turn under
                // the local app-data root.
                string[] folderNames = Folder.Split('\\');
                string currentFolder = localAppData;
                
                for (int i = 0; i <= folderNames.Length - 1; i++)
                {
                    currentFolder = currentFolder + "\\" + folderNames[i];
                    if (!Directory.Exists(currentFolder))
                    {
                        Directory.CreateDirectory(currentFolder);
                    }
                }
            }

            string filePath = Path.Combine(folder,FileName);
            
            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case ApplicationData.FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(filePath);
                        break;
                }
            }
            return filePath;
        }

        /// <summary>
        /// Folder is an absolute or caller-chosen path, not a path under app data. Folder and any
        /// subfolders in FileName are created only when Folder itself is missing. If Folder already
        /// exists, FileName's subfolders are not created.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string folder = Folder;

            if (!Directory.Exists(folder))
            {
                // Directory.CreateDirectory builds the whole Folder chain at once. The loop below
                // then creates FileName's own subfolders, stopping before the last segment, which
                // is the file name. For "sub\x.txt", that creates Folder\sub.
                Directory.CreateDirectory(folder);
                string[] folderNames = FileName.Split('\\');
                string currentFolder = Folder;
                
                for (int i = 0; i < folderNames.Length - 1; i++)
                {
                    currentFolder = currentFolder + "\\" + folderNames[i];
                    if (!Directory.Exists(currentFolder))
                    {
                        Directory.CreateDirectory(currentFolder);
                    }
                }
            }

            string filePath = folder + "\\" + FileName;
            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(filePath);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch (Exception)
                        {
                            int index = 1;
                            do
                            {
                                // Path.ChangeExtension(FileName, null) drops only the extension
                                // and keeps any folder part, so "sub\x.txt" becomes "sub\x1.txt"
                                // in the same subfolder.
                                string indexedFileName = Path.ChangeExtension(FileName, null) + index + Path.GetExtension(FileName);
                                filePath = Path.Combine(folder, indexedFileName);
                                index = index + 1;
                            }
                            while (File.Exists(filePath));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        int i = 1;
                        do
                        {
                            string indexedFileName = Path.ChangeExtension(FileName, null) + i + Path.GetExtension(FileName);
                            filePath = Path.Combine(folder, indexedFileName);
                            i = i + 1;
                        }
                        while (File.Exists(filePath));
                        break;
                }
            }
            return filePath;
        }

        /// <summary>
        /// Returns just the configured product folder name, not a full path.
        /// </summary>
        public static string GetToolNameFolderName()
        {

            string defaultProductFolder = Properties.Resources.ApplicationData_ProductH73;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH73", defaultProductFolder);

            return productFolder;

        }

        /// <summary>
        /// Creates each missing backslash-separated segment of FolderName under Folder, then
        /// returns Folder combined with FolderName.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, ApplicationData.FileExistsAction fileExistsAction)
        {
            var folderPath = Path.Combine(Folder, FolderName);

            if (!Directory.Exists(folderPath))
            {
                string[] folderNames = FolderName.Split('\\');
                var currentFolder = Folder;

                for (int i = 0; i <= folderNames.Length - 1; i++)
                {
                    currentFolder = currentFolder + "\\" + folderNames[i];
                    
                    if (!Directory.Exists(currentFolder))
                    {
                        Directory.CreateDirectory(currentFolder);
                    }
                }
            }
            return folderPath;
        }

        /// <summary>
        /// Places the file directly in appData\product. FileName is not passed through
        /// PrepareFileName, and any subfolders it contains are not created.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            
            string appData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            
            string defaultProductFolder = Properties.Resources.ApplicationData_ProductH73;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductH73", defaultProductFolder);            
            string folder = Path.Combine(appData, productFolder);

            if (!Directory.Exists(folder))
            {
                string[] folderNames = productFolder.Split('\\');
                string currentFolder = appData;

                for (int i = 0; i <= folderNames.Length - 1; i++)
                {
                    currentFolder = currentFolder + "\\" + folderNames[i];
                    if (!Directory.Exists(currentFolder))
                    {
                        Directory.CreateDirectory(currentFolder);
                    }
                }
            }
            string filePath = folder + "\\" + FileName;
            if (File.Exists(filePath))
            {
                switch (fileExistsAction)
                {
                    case ApplicationData.FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(filePath);
                        break;

                    case ApplicationData.FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch (Exception)
                        {
                            int index = 1;
                            do
                            {
                                string indexedFileName = Path.ChangeExtension(FileName, null) + index + Path.GetExtension(FileName);
                                filePath = Path.Combine(folder, indexedFileName);
                                index = index + 1;
                            }
                            while (File.Exists(filePath));
                        }
                        break;

                    case ApplicationData.FileExistsAction.AddIndex:
                        int i = 1;
                        do
                        {
                            string indexedFileName = Path.ChangeExtension(FileName, null) + i + Path.GetExtension(FileName);
                            filePath = Path.Combine(folder, indexedFileName);
                            i = i + 1;
                        }
                        while (File.Exists(filePath));
                        break;
                }
            }
            return filePath;
        }

        /// <summary>
        /// Resolves with delete-first, so an older file is removed before Serializer writes the new
        /// one.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            string isolatedStorageFilePath = ApplicationData.GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, isolatedStorageFilePath);
        }

        /// <summary>
        /// Uses the given product and sub-product folders instead of the configured ones, creates
        /// them if needed, and removes any existing file before writing.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string productSubProductFolder = Path.Combine(productFolder, subProductFolder);
            string appData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string folder = Path.Combine(appData, productSubProductFolder);
            if (!Directory.Exists(folder))
            {
                string[] folderNames = productSubProductFolder.Split('\\');
                string currentFolder = appData;
                for (int i = 0; i <= folderNames.Length - 1; i++)
                {
                    currentFolder = currentFolder + "\\" + folderNames[i];
                    if (!Directory.Exists(currentFolder))
                    {
                        Directory.CreateDirectory(currentFolder);
                    }
                }
            }

            string filePath = ApplicationData.GetFullPath(folder, sFileName, ApplicationData.FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, filePath);
        }



        /// <summary>
        /// Resolving with DeleteIfExist already deletes the file as part of building the path. The
        /// returned path is then handed to InputOutputUtilities.DeleteFile as well.
        /// </summary>
        public static void DeleteFile(string sFileName)
        {
            InputOutputUtilities.DeleteFile(ApplicationData.GetFileName(sFileName, true));
        }

        /// <summary>
        /// Returns null when no file exists. Resolving the path still creates the folders.
        /// Exceptions from Serializer propagate to the caller.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            object result;
            string isolatedStorageFilePath = ApplicationData.GetFileName(sFileName, false);
            if (File.Exists(isolatedStorageFilePath))
            {
                result = Serializer.DeserializeXml(oSerializationClass, isolatedStorageFilePath, false, false);
            }
            else
            {
                result = null;
            }
            return result;
        }



        /// <summary>
        /// Builds the path with GetFullPath, which creates no folders. A missing folder therefore
        /// just yields null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            object result;

            string productSubproductFolder = Path.Combine(productFolder, subProductFolder);
            string filePath = ApplicationData.GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), productSubproductFolder), sFileName, ApplicationData.FileExistsAction.None);
            if (File.Exists(filePath))
            {
                result = Serializer.DeserializeXml(oSerializationClass, filePath, false, false);
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Only composes the path; it neither creates folders nor checks that the file exists.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string productSubproductFolder = Path.Combine(productFolder, subProductFolder);
            string filePath = ApplicationData.GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), productSubproductFolder), sFileName, ApplicationData.FileExistsAction.None);
            return filePath;            
        }

        /// <summary>
        /// Joins folder and FileName with a backslash and applies the same FileExistsAction rules
        /// as GetFileName. It creates no directories.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string path = folder + "\\" + FileName;
            if (File.Exists(path))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(path);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(path);
                        }
                        catch (Exception)
                        {
                            int index = 1;
                            do
                            {
                                string indexedFileName = Path.ChangeExtension(FileName, null) + index + Path.GetExtension(FileName);
                                path = Path.Combine(folder, indexedFileName);
                                index = index + 1;
                            }
                            while (File.Exists(path));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        int i = 1;
                        do
                        {
                            string indexedFileName = Path.ChangeExtension(FileName, null) + i + Path.GetExtension(FileName);
                            path = Path.Combine(folder, indexedFileName);
                            i = i + 1;
                        }
                        while (File.Exists(path));
                        break;
                }
            }
            return path;
        }

        /// <summary>
        /// Probes writability by creating and deleting a test file. The folder is built from the
        /// resource defaults only, ignoring ConfigAppDomain overrides. If that folder is missing,
        /// the probe runs in the app-data root instead. Any exception gives false.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string appData = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string folder = Path.Combine(Properties.Resources.ApplicationData_ProductH73, Properties.Resources.ApplicationData_SubProductH73);
            string subFolder = Path.Combine(appData, folder);
            string filePath = subFolder + "\\test_Permissions.txt";

            if (Directory.Exists(subFolder))
            {
                try
                {
                    using (var stream = new FileStream(filePath, FileMode.Create))
                    using (TextWriter writer = new StreamWriter(stream))
                    {
                        writer.WriteLine("some text");
                    }
                    File.Delete(filePath);
                }
                catch (UnauthorizedAccessException )
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                filePath = appData + "\\test_Permissions.txt";

                try
                {
                    using (var stream = new FileStream(filePath, FileMode.Create))
                    using (TextWriter writer = new StreamWriter(stream))
                    {
                        writer.WriteLine("sometext");
                    }
                    File.Delete(filePath);
                }
                catch (UnauthorizedAccessException )
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A missing folder is not probed and returns true. Only an existing folder where the test
        /// write or delete throws returns false.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string filePath = folder + "\\test_Permissions.txt";

            if (Directory.Exists(folder))
            {
                try
                {
                    using (var stream = new FileStream(filePath, FileMode.Create))
                    using (TextWriter writer = new StreamWriter(stream))
                    {
                        writer.WriteLine("some text");
                    }
                    File.Delete(filePath);
                }
                catch (UnauthorizedAccessException )
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Catches every exception, including deserialization errors, so null means either that the
        /// file is missing or that reading it failed.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                object result;
                string isolatedStorageFilePath = ApplicationData.GetFileName(sFileName, false);
                if (File.Exists(isolatedStorageFilePath))
                {
                    result = Serializer.DeserializeXml(oSerializationClass, isolatedStorageFilePath, false, false);
                }
                else
                {
                    result = null;
                }
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Takes a full path with no folder resolution. It returns null for a missing file and
        /// passes the check flag straight to Serializer.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            else
            {
                return null;
            }   
        }

        /// <summary>
        /// Resolves the path without deleting anything. Resolving still creates the folders.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {            
            string isolatedStorageFilePath = ApplicationData.GetFileName(sFileName, false);
            return isolatedStorageFilePath;
        }

        /// <summary>
        /// The new path is resolved with delete-first, so any existing target is removed before the
        /// copy is tried. If the copy then fails, the target is gone and the old file stays. If the
        /// delete of the old file fails, both copies remain. All errors are swallowed.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                string isolatedStorageFilePathOld = ApplicationData.GetFileName(pathOld, false);
                string isolatedStorageFilePathNew = ApplicationData.GetFileName(pathNew, true);
                File.Copy(isolatedStorageFilePathOld, isolatedStorageFilePathNew);
                File.Delete(isolatedStorageFilePathOld);
            }
            catch (Exception)
            {
            }
        }

        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Serializes into a temporary file and stamps it with the original file's creation and
        /// last-write times. It then copies the temporary file over the target and deletes it. Any
        /// failure in these steps falls back to serializing straight to the target.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                try
                {
                    string tempFileName = FileNameUtils.GetFileTempName(fullPath);
                    var dateLastWriteTime = FileInfoUtils.GetLastWriteTime(fullPath);
                    var dateCreation = FileInfoUtils.GetCreationTime(fullPath);
                    Serializer.SerializeXml(oSerializationObject, tempFileName);

                    FileInfoUtils.SetCreationTime(tempFileName, dateCreation);
                    FileInfoUtils.SetLastWriteTime(tempFileName, dateLastWriteTime);

                    InputOutputUtilities.CopyFile(tempFileName, fullPath);
                    InputOutputUtilities.DeleteFile(tempFileName);
                }
                catch
                {
                    Serializer.SerializeXml(oSerializationObject, fullPath);    
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }            
        }

        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string productSubProductFolder = Path.Combine(productFolder, subProductFolder);
            
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),productSubProductFolder);
        }

        /// <summary>
        /// Swallows every exception, so the caller gets no sign that the delete failed.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns the destination path on success or an empty string on any failure. Any existing
        /// destination has already been deleted by then.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            var p = GetFileName(destinationFileName, true);

            try
            {
                File.Copy(sourceFullFileName, p);

                return p;
            }
            catch
            {

            }

            return string.Empty;
        }

        /// <summary>
        /// Calls RemoveFromLibraryPath first to drop the bare, "T4B " and "T4R " entries, then
        /// re-reads the table and stores the path under the "T4B "-prefixed name. Changes reach
        /// Revit only through SetLibraryPaths.
        /// </summary>
        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);

            var libraryPaths = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;
            foreach (var kv in libraryPaths)
            {
                // This branch only matters if an entry survived the removal step, whose errors are
                // swallowed. A matching key with a different value is replaced. The immediate
                // return also stops the enumeration right after the collection is modified.
                if (kv.Key.Equals(displayName))
                {
                    if (!kv.Value.Equals(libraryPath))
                    {
                        libraryPaths.Remove(kv);
                        libraryPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libraryPaths);
                    }
                    return;
                }
            }

            libraryPaths.Add(displayName, libraryPath);

            application.ControlledApplication.SetLibraryPaths(libraryPaths);
        }
        
        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)        
        {
        }
        /// <summary>
        /// Removes the bare name and its "T4B " and "T4R " prefixed forms. It writes the table back
        /// only when something was removed, and swallows any error.
        /// </summary>
        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
                var libraryPaths = application.ControlledApplication.GetLibraryPaths();
                var newDisplayName = "T4B " + displayName;
                bool needToRemove = false;
                if (libraryPaths.ContainsKey(displayName))
                {
                    libraryPaths.Remove(displayName);
                    needToRemove = true;
                }

                if (libraryPaths.ContainsKey(newDisplayName))
                {
                    libraryPaths.Remove(newDisplayName);
                    needToRemove = true;
                }

                newDisplayName = "T4R " + displayName;
                if (libraryPaths.ContainsKey(newDisplayName))
                {
                    libraryPaths.Remove(newDisplayName);
                    needToRemove = true;
                }

                if (needToRemove)
                {
                    application.ControlledApplication.SetLibraryPaths(libraryPaths);
                }
            }
            catch
            {

            }
        }
    }
}
