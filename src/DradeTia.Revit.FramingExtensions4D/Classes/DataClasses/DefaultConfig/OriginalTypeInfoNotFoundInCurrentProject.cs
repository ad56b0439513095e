/*
 * Holds a copy of a type's name, family name, UID, width and depth, taken from a
 * CommonTypeInfoBase, a SerializedType or loose values. Either kind of source can later be matched
 * against it by the identity fields alone.
 */
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class OriginalTypeInfoNotFoundInCurrentProject
    {
        #region Fields

        #endregion

        #region Props

        public string TypeName {  get; set; }
        /// <summary>
        /// Has no setter, so the family name is fixed once a constructor sets it, unlike the other
        /// properties.
        /// </summary>
        public string TypeFamilyName { get; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }
        #endregion

        #region Ctors
        /// <summary>
        /// The source must not be null, since its members are read without a check; the values are
        /// copied, so later changes to the source do not show here.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        public OriginalTypeInfoNotFoundInCurrentProject(OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }

        /// <summary>
        /// The family name comes before the type name here, the reverse of the property order.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(
            string typeFamilyName, 
            string typeName,
            string typeUid,
            double width, 
            double depth)
        {
            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width = width;
            Depth = depth;
        }
        #endregion

        #region Metods
        /// <summary>
        /// Matches on type name, family name and UID only, so Width and Depth never affect the
        /// result; a null argument gives false instead of throwing.
        /// </summary>
        public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
        {
            return commonTypeInfo != null &&(commonTypeInfo.TypeName == TypeName
                 &&
                 commonTypeInfo.TypeFamilyName == TypeFamilyName
                 &&
                 commonTypeInfo.TypeUID == TypeUID);
        }
        /// <summary>
        /// Applies the same identity rule as the overload above, here to a serialized type.
        /// </summary>
        public bool IsEqaulTo(OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            return (commonTypeInfo != null) && (commonTypeInfo.TypeName == TypeName
                 &&
                 commonTypeInfo.TypeFamilyName == TypeFamilyName
                 &&
                 commonTypeInfo.TypeUID == TypeUID);
        }
        #endregion
    }
}
