// Stand-in for the UsefulKit plug-in: GameControllerLevel4 has its using and calls nothing from it.
// A namespace needs one type to exist in the built library.
namespace UsefulKit
{
    public static class UsefulKitStandIn { }
}
