/*
 * Declares an internal class in the service namespace that has no members.
 */
namespace service
{
    class DataTableItem
    {
    }
}
