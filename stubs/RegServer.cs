// Stand-in for the maker's registration-code check, which can't be had here: it refuses every code.
namespace Avatar
{
    public static class RegServer
    {
        public static bool Check(string machineCode, string regCode) => false;
    }
}
