using System.IO;

namespace SkinCreator.Tests
{
    internal static class Temp
    {
        /// <summary>
        /// A path in a new empty folder of its own.
        /// </summary>
        public static string File(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "SkinCreatorTests", Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }
    }
}
