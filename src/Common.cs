/*
 * Static helpers for file and folder work, Transform paths, strings and XML attributes.
 */
using UnityEngine;
using System;
using System.IO;
using System.Xml;
using LuaInterface;
using System.Text;

public class Common
{
    /// <summary>
    /// 拷贝文件
    /// </summary>
    /// <param name="src"></param>
    /// <param name="dst"></param>
    public static void CopyFile(string src, string dst)
    {
        // Creates the destination folder first. File.Copy then overwrites any existing file.
        string folder = Path.GetDirectoryName(dst);
        if (!Directory.Exists(folder))
        {
            Directory.CreateDirectory(folder);
        }

        File.Copy(src, dst, true);
    }

    //清除路径下的文件
    public static void ClearDirectory(string path, bool removeDir = false)
    {
        if (!Directory.Exists(path))
        {
            return;
        }
        // removeDir deletes the folder itself. Otherwise the folder stays and only its files and
        // subfolders go.
        if (removeDir)
        {
            Directory.Delete(Path.GetFullPath(path), true);
        }
        else
        {
            DirectoryInfo dirInfo = new DirectoryInfo(Path.GetFullPath(path));
            FileInfo[] files = dirInfo.GetFiles();
            foreach (FileInfo file in files)
            {
                File.Delete(file.FullName);
            }
            if (dirInfo.GetDirectories().Length != 0)
            {
                foreach (DirectoryInfo subDirInfo in dirInfo.GetDirectories())
                {
                    subDirInfo.Delete(true);
                }
            }
        }
    }

    /// <summary>
    /// Builds the slash path from root down to trans. For example, root R with child A and
    /// grandchild B gives "A/B" for B. If root is not an ancestor, the walk stops at the top of the
    /// hierarchy. The special "_root" pairs with GetTransfromByPath.
    /// </summary>
    public static string GetRelativePath(Transform root, Transform trans)
    {
        if (root == trans)
        {
            return "_root";
        }

        Transform parent = trans.parent;
        var sb = StringBuilderCache.Acquire();

        sb.Append(trans.name);
        while (parent != root)
        {
            if (parent == null)
            {
                break;
            }
            sb.Insert(0, parent.name + "/");

            parent = parent.parent;
        }

        return StringBuilderCache.GetStringAndRelease(sb);
    }

    public static Transform GetTransfromByPath(Transform root, string path)
    {
        if (path.Equals("_root"))
            return root;
        return root.Find(path);
    }

    public static string LowerFirstChar(string str)
    {
        // Expects at least one character; an empty string throws at chars[0].
        char[] chars = str.ToCharArray();
        chars[0] = char.ToLower(chars[0]);
        return new string(chars);
    }
    public static void WriteStringToFile(string pathName, string str)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str);
        WriteFile(pathName, bytes);
    }

    public static void WriteFile(string pathName, byte[] bytes)
    {
        // FileMode.Create replaces an existing file's contents.
        FileStream fs = new FileStream(pathName, FileMode.Create);
        fs.Write(bytes, 0, bytes.Length);
        fs.Close();
    }

    //获取属性
    public static string GetAttributeValueStr(XmlNode xmlNode, string attrName)
    {
        string value = null;
        if (xmlNode.Attributes[attrName] != null)
        {
            value = xmlNode.Attributes[attrName].Value;
        }
        return value;
    }
    //获取属性
    public static int GetAttributeValueInt(XmlNode xmlNode, string attrName)
    {
        // A missing attribute or one that doesn't parse gives 0.
        int value = 0;
        if (xmlNode.Attributes[attrName] != null)
        {
            int.TryParse(xmlNode.Attributes[attrName].Value, out value);
        }
        return value;
    }
}
