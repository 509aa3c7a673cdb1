/*
 * An empty configuration type with no fields or methods.
 */
namespace Core
{
    public class EraConfigs
    {
    }
}
