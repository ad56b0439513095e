namespace DradeTia.GeometryAnalyzer.Models
{
    public class CutInfo
    {
    }

    public class FaceInfo
    {
    }
}
