namespace DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// Saved description of a framing member type.
    /// </summary>
    public class CommonTypeInfoBase
    {
        public string TypeName { get; set; }
        public string TypeFamilyName { get; set; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }
    }

    public class SerializedType : CommonTypeInfoBase
    {
    }
}
