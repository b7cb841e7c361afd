/*
 * An empty internal class: it declares no members and holds no state.
 */
namespace Alerts
{
    internal class FullAccessRule
    {
    }
}
