namespace Ac.Products
{
    public class InstalledComponent
    {
        public string Id { get; set; }
    }
}
