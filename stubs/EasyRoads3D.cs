// Stand-in for the road-building asset's namespace EasyRoads3D: the scripts only name it in a using.
namespace EasyRoads3D
{
}
