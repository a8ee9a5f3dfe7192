// Stand-in for PathologicalGames (Pool Manager): the scripts only name the namespace in using lines, so this empty type just makes it exist.
namespace PathologicalGames
{
    public static class PoolManager { }
}
