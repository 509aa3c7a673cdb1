// Stand-in for Entitas, which no registry serves: LevelChestPopupFactory imports it and uses none of
// its types.
namespace Entitas
{
}
