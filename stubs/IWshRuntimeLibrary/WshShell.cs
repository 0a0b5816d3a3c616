// Stand-in for the Windows Script Host shell (IWshRuntimeLibrary, a COM library that Mono lacks).
// Only CreateShortcut(path).TargetPath is called: it reads the target of a real .lnk file
// (Shell Link format: the LinkInfo local base path, else the relative path string).
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        /// <summary>
        /// TargetPath is read-only in this stub. The Windows Script Host shortcut also lets it be
        /// set and written back with Save, which is absent here.
        /// </summary>
        string TargetPath { get; }
    }

    public interface WshShell
    {
        object CreateShortcut(string PathLink);
    }

    public class WshShellClass : WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    class WshShortcut : IWshShortcut
    {
        const int HasLinkTargetIDList = 0x1, HasLinkInfo = 0x2, HasName = 0x4, HasRelativePath = 0x8, IsUnicode = 0x80;
        const int VolumeIDAndLocalBasePath = 0x1;

        public WshShortcut(string path)
        {
            TargetPath = File.Exists(path) ? ReadTarget(File.ReadAllBytes(path)) : "";
        }

        public string TargetPath { get; private set; }

        static string ReadTarget(byte[] b)
        {
            if (b.Length < 0x4C || BitConverter.ToInt32(b, 0) != 0x4C)
                return "";
            int flags = BitConverter.ToInt32(b, 0x14);
            int pos = 0x4C;
            if ((flags & HasLinkTargetIDList) != 0)
                pos += 2 + BitConverter.ToUInt16(b, pos);
            if ((flags & HasLinkInfo) != 0)
            {
                int info = pos;
                pos += BitConverter.ToInt32(b, info);
                int headerSize = BitConverter.ToInt32(b, info + 4);
                if ((BitConverter.ToInt32(b, info + 8) & VolumeIDAndLocalBasePath) != 0)
                {
                    if (headerSize >= 0x24)
                        return ZeroTerminated(b, info + BitConverter.ToInt32(b, info + 0x1C), true)
                            + ZeroTerminated(b, info + BitConverter.ToInt32(b, info + 0x20), true);
                    return ZeroTerminated(b, info + BitConverter.ToInt32(b, info + 0x10), false)
                        + ZeroTerminated(b, info + BitConverter.ToInt32(b, info + 0x18), false);
                }
            }
            bool unicode = (flags & IsUnicode) != 0;
            if ((flags & HasName) != 0)
                pos += 2 + BitConverter.ToUInt16(b, pos) * (unicode ? 2 : 1);
            if ((flags & HasRelativePath) != 0)
            {
                int count = BitConverter.ToUInt16(b, pos);
                return unicode ? Encoding.Unicode.GetString(b, pos + 2, count * 2) : Encoding.Default.GetString(b, pos + 2, count);
            }
            return "";
        }

        static string ZeroTerminated(byte[] b, int start, bool unicode)
        {
            int step = unicode ? 2 : 1;
            int end = start;
            while (end + step <= b.Length && (b[end] != 0 || (unicode && b[end + 1] != 0)))
                end += step;
            return unicode ? Encoding.Unicode.GetString(b, start, end - start) : Encoding.Default.GetString(b, start, end - start);
        }
    }
}
