// Stands in for the Java class android.content.Context of a phone: the app's files folder is a
// subfolder JalroNor of the local application data folder (XDG_DATA_HOME on Linux), read at each call.
using System;
using System.IO;

namespace jvm.android.content
{
    public class Context
    {
        public string getFilesDir() => Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "JalroNor")).FullName;
    }
}
