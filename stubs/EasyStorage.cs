// Replacement for EasyStorage, a third-party save library that no registry serves.
// The one storage device there is: a folder under the user's local data folder
// (XDG_DATA_HOME on Linux), with a folder for each container and a file for each save.
using System;
using System.IO;
using Microsoft.Xna.Framework;

namespace EasyStorage
{
    public enum Language { English, French, German, Spanish, SimplifiedChinese, Chinese }

    public enum SaveDeviceEventResponse { Force }

    public static class EasyStorageSettings
    {
        public static void SetSupportedLanguages(params Language[] languages)
        {
        }
    }

    public class SaveDeviceEventArgs : EventArgs
    {
        public SaveDeviceEventResponse Response { get; set; }
    }

    public interface IAsyncSaveDevice
    {
        bool IsReady { get; }
        void SaveAsync(string containerName, string fileName, Action<Stream> saveAction);
        void Load(string containerName, string fileName, Action<Stream> loadAction);
        bool FileExists(string containerName, string fileName);
    }

    public abstract class SaveDevice : GameComponent, IAsyncSaveDevice
    {
        string folder;

        protected SaveDevice() : base(null)
        {
        }

        public event EventHandler DeviceSelected;
        public event EventHandler<SaveDeviceEventArgs> DeviceSelectorCanceled;
        public event EventHandler<SaveDeviceEventArgs> DeviceDisconnected;

        public bool IsReady => folder != null;

        public void PromptForDevice()
        {
            folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            DeviceSelected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes the file at once on the calling thread and raises no completion event, whereas
        /// EasyStorage's SaveAsync does the save in the background.
        /// </summary>
        public void SaveAsync(string containerName, string fileName, Action<Stream> saveAction)
        {
            Directory.CreateDirectory(Path.Combine(folder, containerName));
            using (Stream stream = File.Create(Path.Combine(folder, containerName, fileName)))
                saveAction(stream);
        }

        public void Load(string containerName, string fileName, Action<Stream> loadAction)
        {
            using (Stream stream = File.OpenRead(Path.Combine(folder, containerName, fileName)))
                loadAction(stream);
        }

        public bool FileExists(string containerName, string fileName)
        {
            return File.Exists(Path.Combine(folder, containerName, fileName));
        }
    }

    public class SharedSaveDevice : SaveDevice
    {
    }
}
