using System;
using System.IO;
using Newtonsoft.Json;

namespace Com.Evletro.Common.Profile.File
{
    /// <summary>
    /// Keeps the profile in a JSON file in the app's data folder (LocalApplicationData, which
    /// follows XDG_DATA_HOME, under JalroNor).
    /// </summary>
    public class FileProfileManager : ProfileManager
    {
        public static string FilePath =>
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify),
                "JalroNor", "profile.json");

        /// <summary>
        /// Loads the stored profile; without one the new profile is written at once unless
        /// skipFirstSave is set, then only with the first change.
        /// </summary>
        public FileProfileManager(bool skipFirstSave)
        {
            if (global::System.IO.File.Exists(FilePath))
            {
                Data = JsonConvert.DeserializeObject<ProfileData>(global::System.IO.File.ReadAllText(FilePath)) ?? Data;
            }
            else if (!skipFirstSave)
            {
                Save();
            }
        }

        protected override void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            global::System.IO.File.WriteAllText(FilePath, JsonConvert.SerializeObject(Data, Formatting.Indented));
        }
    }
}
