// Stand-in for Google Play Games plugin: local player, scores and saved games kept on this machine; our own code, not Google's.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SelectUIStatus { SavedGameSelected }
    public enum SavedGameRequestStatus { Success, BadInputError }
    public enum ConflictResolutionStrategy { UseLongestPlaytime }

    public interface ISavedGameMetadata
    {
        bool IsOpen { get; }
        string Filename { get; }
        string Description { get; }
        TimeSpan TotalTimePlayed { get; }
    }

    public interface ISavedGameClient
    {
        void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI,
            Action<SelectUIStatus, ISavedGameMetadata> callback);
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
    }

    public class SavedGameMetadataUpdate
    {
        internal string Description;
        internal TimeSpan? PlayedTime;

        public class Builder
        {
            string description;
            TimeSpan? playedTime;

            public Builder WithUpdatedDescription(string description)
            {
                this.description = description;
                return this;
            }

            public Builder WithUpdatedPlayedTime(TimeSpan playedTime)
            {
                this.playedTime = playedTime;
                return this;
            }

            public SavedGameMetadataUpdate Build()
            {
                return new SavedGameMetadataUpdate { Description = description, PlayedTime = playedTime };
            }
        }
    }

    class LocalSavedGame : ISavedGameMetadata
    {
        public bool IsOpen { get; set; }
        public string Filename { get; set; }
        public string Description { get; set; }
        public TimeSpan TotalTimePlayed { get; set; }
    }

    /// <summary>
    /// Saved games as files in persistentDataPath/savedgames: NAME.sav holds the bytes, NAME.meta the description
    /// (line 1) and the played time (line 2). The select UI picks the newest slot, or a new unnamed one when none exists.
    /// </summary>
    class LocalSavedGameClient : ISavedGameClient
    {
        static string Folder { get { return Path.Combine(Application.persistentDataPath, "savedgames"); } }
        static string DataFile(string name) { return Path.Combine(Folder, name + ".sav"); }
        static string MetaFile(string name) { return Path.Combine(Folder, name + ".meta"); }

        static LocalSavedGame Read(string name, bool open)
        {
            var game = new LocalSavedGame { Filename = name, Description = "", IsOpen = open };
            if (File.Exists(MetaFile(name)))
            {
                string[] lines = File.ReadAllLines(MetaFile(name));
                TimeSpan played;
                if (lines.Length > 0) game.Description = lines[0];
                if (lines.Length > 1 && TimeSpan.TryParse(lines[1], CultureInfo.InvariantCulture, out played)) game.TotalTimePlayed = played;
            }
            return game;
        }

        public void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI,
            Action<SelectUIStatus, ISavedGameMetadata> callback)
        {
            string first = Directory.Exists(Folder) ? new DirectoryInfo(Folder).GetFiles("*.sav")
                .OrderByDescending(f => f.LastWriteTimeUtc).ThenBy(f => f.Name, StringComparer.Ordinal)
                .Select(f => Path.GetFileNameWithoutExtension(f.Name)).FirstOrDefault() : null;
            PlayGamesPlatform.Log("ShowSelectSavedGameUI \"" + uiTitle + "\": selected " + (first ?? "a new slot"));
            callback(SelectUIStatus.SavedGameSelected, first != null ? Read(first, false) : new LocalSavedGame { Filename = "", Description = "" });
        }

        public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            // The source and the resolution strategy are ignored, since each slot has a single
            // local copy and no conflict can arise. Any non-empty name opens, and a slot that has
            // no files yet opens as empty.
            bool ok = !string.IsNullOrEmpty(filename);
            PlayGamesPlatform.Log("Open saved game " + filename + (ok ? "" : ": no name"));
            callback(ok ? SavedGameRequestStatus.Success : SavedGameRequestStatus.BadInputError, ok ? Read(filename, true) : null);
        }

        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            // A slot that was never opened is not refused here, unlike the real plugin, which
            // rejects metadata that is not open. The returned metadata is closed (IsOpen false),
            // so committing again with it still works in this stub.
            if (metadata == null || updatedBinaryData == null)
            {
                PlayGamesPlatform.Log("CommitUpdate refused: no slot or no data");
                callback(SavedGameRequestStatus.BadInputError, null);
                return;
            }
            // A new slot picked in the select UI has no name yet: name it as the game names new slots ("Save" + 7 digits).
            string name = metadata.Filename;
            if (string.IsNullOrEmpty(name))
            {
                int n = 1000000;
                while (File.Exists(DataFile("Save" + n))) n++;
                name = "Save" + n;
            }
            var saved = new LocalSavedGame
            {
                Filename = name,
                Description = (updateForMetadata.Description ?? metadata.Description ?? "").Replace('\n', ' ').Replace('\r', ' '),
                TotalTimePlayed = updateForMetadata.PlayedTime ?? metadata.TotalTimePlayed
            };
            Directory.CreateDirectory(Folder);
            File.WriteAllBytes(DataFile(name), updatedBinaryData);
            File.WriteAllLines(MetaFile(name), new[] { saved.Description, saved.TotalTimePlayed.ToString("c", CultureInfo.InvariantCulture) });
            PlayGamesPlatform.Log("CommitUpdate " + name + ": " + updatedBinaryData.Length + " bytes, \"" + saved.Description + "\"");
            callback(SavedGameRequestStatus.Success, saved);
        }

        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            // As in CommitUpdate, the slot does not have to be open. A missing file gives
            // BadInputError with null data rather than an empty array.
            string file = metadata == null || string.IsNullOrEmpty(metadata.Filename) ? null : DataFile(metadata.Filename);
            byte[] data = file != null && File.Exists(file) ? File.ReadAllBytes(file) : null;
            PlayGamesPlatform.Log("ReadBinaryData " + (metadata == null ? "" : metadata.Filename) + ": " + (data == null ? "missing" : data.Length + " bytes"));
            completedCallback(data != null ? SavedGameRequestStatus.Success : SavedGameRequestStatus.BadInputError, data);
        }
    }
}
