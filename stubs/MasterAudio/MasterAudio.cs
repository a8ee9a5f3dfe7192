// Stand-in for DarkTonic.MasterAudio (Master Audio): the scripts only name the namespace in using lines, so this empty type just makes it exist.
namespace DarkTonic.MasterAudio
{
    public static class MasterAudio { }
}
