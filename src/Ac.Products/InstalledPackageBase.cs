namespace Ac.Products
{
    public class InstalledPackageBase
    {
        public string Id { get; set; }

        public InstalledComponentCollection InstalledComponents { get; } = new InstalledComponentCollection();
    }
}
