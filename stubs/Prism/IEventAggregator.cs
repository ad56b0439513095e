// Stand-in for Prism.Events (the Prism package is not served here): only the type the add-in names.
namespace Prism.Events
{
    public interface IEventAggregator
    {
    }
}
