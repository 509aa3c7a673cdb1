/*
 * An empty factory type that Program passes to the level-chest factory.
 */
namespace Core.Services
{
    public class GeneralMessagePopupFactory
    {
    }
}
