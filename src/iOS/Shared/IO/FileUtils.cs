/*
 * Static helpers that read and write app files. Writes always go under RootPath. Most reads look
 * first in the main bundle, then under the root path, then at the path as given, while
 * GetImageFilePath checks the given path first and then a skin or "Phone/" subfolder.
 * WriteFileByBytes, WriteFileByInputStream, ReadImage1, ReadStringList and ReadFile catch every
 * exception and return false, an empty array or the list built so far. Callers therefore cannot
 * tell a missing file from a failed read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Foundation;
using UIKit;

namespace Shared.IO
{
    public static class FileUtils
    {
        /// <summary>
        /// Read once, when the class is first used; later changes to Application.RootPath are not
        /// seen here, though ReadImage1 and GetImageFilePath read Application.RootPath directly on
        /// each call.
        /// </summary>
        public static readonly string RootPath = Application.RootPath;

        public static void DeleteFile(string path)
        {
            // No exception is caught here; errors propagate exactly as File.Delete raises them.
            File.Delete(path);
        }

        public static System.IO.Stream GetStreamFromResource(string path)
        {
            // The path is used as given, not combined with RootPath, and the caller owns the
            // returned stream and must dispose it.
            return new FileStream(path, FileMode.Open, FileAccess.Read);
        }

        public static bool WriteFileByBytes(string fileName, byte[] bytes)
        {
            // A null or blank name returns false before the disk is touched; " a.txt " is trimmed
            // to "a.txt" and written as RootPath/a.txt.
            if (fileName == null || (fileName = fileName.Trim()) == "")
            {
                return false;
            }
            FileStream fs = null;
            try
            {
                // FileMode.Create replaces any existing file of that name.
                fs = new FileStream(Path.Combine(RootPath, fileName), FileMode.Create, FileAccess.ReadWrite);
                fs.Write(bytes, 0, bytes.Length);
                fs.Flush();
                return true;
            }
            catch
            {
                // Any failure, including a null bytes array, becomes false; by that point the file
                // may already have been created.
                return false;
            }
            finally
            {
                // Errors from Close are swallowed so they cannot replace the value already being
                // returned.
                try
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
                catch
                {
                }
            }
        }

        public static bool WriteFileByInputStream(string fileName, System.IO.Stream inputStream)
        {
            if (fileName == null || (fileName = fileName.Trim()) == "")
            {
                return false;
            }
            FileStream fs = null;
            try
            {
                fs = new FileStream(Path.Combine(RootPath, fileName), FileMode.Create, FileAccess.ReadWrite);
                // Copies in chunks of up to 4096 bytes until Read returns 0; a 10,000-byte stream
                // could arrive as 4096, 4096 and 1808 bytes.
                byte[] b = new byte[1024 * 4];
                int len = 0;
                while ((len = inputStream.Read(b, 0, b.Length)) != 0)
                {
                    fs.Write(b, 0, len);
                    fs.Flush();
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                try
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
                catch
                {
                }
            }
        }

        public static byte[] ReadImage1(string fileName)
        {
            string originFileName = fileName;
            // The bundle lookup and the last fallback use the "Phone/"-prefixed name, while the
            // RootPath check uses the name as passed.
            fileName = "Phone/" + fileName;
            FileStream fis = null;
            try
            {
                string path = NSBundle.MainBundle.PathForResource(fileName, null);
                if (path != null)
                {
                    fis = new FileStream(path, FileMode.Open, FileAccess.Read);
                }
                else if (File.Exists(Path.Combine(Application.RootPath, originFileName)))
                {
                    fis = new FileStream(Path.Combine(Application.RootPath, originFileName), FileMode.Open, FileAccess.Read);
                }
                else if (File.Exists(fileName))
                {
                    fis = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                }
                else
                {
                    // No candidate exists, so an empty array signals "not found", the same value a
                    // read error gives.
                    return new byte[0];
                }
                byte[] bytes = new byte[fis.Length];
                fis.Read(bytes, 0, bytes.Length);
                return bytes;
            }
            catch
            {
                return new byte[0];
            }
            finally
            {
                try
                {
                    if (fis != null)
                    {
                        fis.Close();
                    }
                }
                catch
                {
                }
            }
        }

        public static string GetImageFilePath(string fileName)
        {
            // Null yields an empty string, the same value returned when no candidate path exists.
            if (fileName == null)
            {
                return "";
            }
            else if (File.Exists(fileName))
            {
                return fileName;
            }
            else if (File.Exists(Path.Combine(Application.RootPath, fileName)))
            {
                return Path.Combine(Application.RootPath, fileName);
            }
            else
            {
                string imageFilePath = null;
                // Without a skin, names resolve under "Phone/"; with a skin "Dark", "icon.png"
                // becomes "Dark/icon.png".
                if (Application.Skin == null)
                {
                    imageFilePath = "Phone/" + fileName;
                }
                else
                {
                    imageFilePath = Application.Skin + "/" + fileName;
                }

                if (File.Exists(Path.Combine(Application.RootPath, imageFilePath)))
                {
                    return Path.Combine(Application.RootPath, imageFilePath);
                }

                // Checked only after RootPath, so a file under RootPath takes precedence over a
                // bundled resource with the same skin path.
                string path = NSBundle.MainBundle.PathForResource(imageFilePath, null);
                if (path != null)
                {
                    return path;
                }

                return "";
            }
        }

        public static List<string> ReadStringList(string fileName, Encoding encoding)
        {
            List<string> list = new List<string>();
            StreamReader isr = null;
            try
            {
                string path = NSBundle.MainBundle.PathForResource(fileName, null);
                if (path != null)
                {
                    isr = new StreamReader(path, encoding);
                }
                else if (File.Exists(Path.Combine(RootPath, fileName)))
                {
                    isr = new StreamReader(Path.Combine(RootPath, fileName), encoding);
                }
                else if (File.Exists(fileName))
                {
                    isr = new StreamReader(fileName, encoding);
                }
                else
                {
                    return list;
                }
                string s = null;
                // ReadLine drops the line endings, so "a\nb\n" yields two entries, "a" and "b",
                // with no empty trailing entry.
                while ((s = isr.ReadLine()) != null)
                {
                    list.Add(s);
                }
                return list;
            }
            catch
            {
                // On a read error the lines read so far are returned, so the list may be partial
                // rather than empty.
                return list;
            }
            finally
            {
                try
                {
                    if (isr != null)
                    {
                        isr.Close();
                    }
                }
                catch
                {
                }
            }
        }

        public static byte[] ReadFile(string fileName)
        {
            FileStream fis = null;
            try
            {
                string path = NSBundle.MainBundle.PathForResource(fileName, null);
                if (path != null)
                {
                    fis = new FileStream(path, FileMode.Open, FileAccess.Read);
                }
                else if (File.Exists(Path.Combine(RootPath, fileName)))
                {
                    fis = new FileStream(Path.Combine(RootPath, fileName), FileMode.Open, FileAccess.Read);
                }
                else if (File.Exists(fileName))
                {
                    fis = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                }
                else
                {
                    return new byte[0];
                }
                byte[] bytes = new byte[fis.Length];
                fis.Read(bytes, 0, bytes.Length);
                return bytes;
            }
            catch
            {
                return new byte[0];
            }
            finally
            {
                try
                {
                    if (fis != null)
                    {
                        fis.Close();
                    }
                }
                catch
                {
                }
            }
        }


    }
}
