using System;
using System.IO;
using Android.OS;
using Android.Content;
using Android.Net;
using Android.Views;
using Android.Widget;
using Android.Database;
using Android.Graphics;

namespace Activities
{
    class FileBackupHelper
    {
        DataRepository dataRepository = new DataRepository();
        CommonUtilities  commonUtilities = new CommonUtilities();

        public FileBackupHelper() { }

        /// <summary>
        /// Copies the app database to a backup file on external storage and tells the user the
        /// result in a dialog. If the storage root is not writable, nothing is copied and no dialog
        /// is shown.
        /// </summary>
        public void BackupDatabase(Context context, string fileName) // Guarda l'arxiu de backup
        {
            try
            {
                Java.IO.File SDCardRoot = Android.OS.Environment.ExternalStorageDirectory;
                if (SDCardRoot.CanWrite())
                {
                    string currentDBPath = dataRepository.DatabasePath;
                    string backupDBPath = StringDecoder.DecodeString(1);
                    // An empty name gets a generated one built from the current date and time with
                    // their separators removed. A given name is used as is, with the same suffix
                    // added.
                    if (fileName == "")
                    {
                        backupDBPath = StringDecoder.DecodeString(24) + commonUtilities.NormalizePersianDate("").Replace(StringDecoder.DecodeString(53), "") +
                            commonUtilities.GetCurrentTimeText().Replace(StringDecoder.DecodeString(56), "") + StringDecoder.DecodeString(59);
                    }
                    else
                    {
                        backupDBPath = fileName + StringDecoder.DecodeString(59);
                    }
                    
                    Directory.CreateDirectory(SDCardRoot + StringDecoder.DecodeString(72));
                    // Passing true overwrites an existing backup with the same name, so backing up
                    // twice in the same name replaces the file silently.
                    File.Copy(currentDBPath, SDCardRoot + StringDecoder.DecodeString(115) + backupDBPath, true);

                    CommonUtilities.ShowAlertDialog(StringDecoder.DecodeString(160) + SDCardRoot + StringDecoder.DecodeString(115) + backupDBPath +
                        StringDecoder.DecodeString(195), StringDecoder.DecodeString(214), Resource.Drawable.ic_menu_florpassword32, context);
                }
            }
            catch
            {
                CommonUtilities.ShowAlertDialog(StringDecoder.DecodeString(225), StringDecoder.DecodeString(214), Resource.Drawable.ic_menu_florpassword32, context);
            }
        }

        /// <summary>
        /// Returns true only if the copy, the delete and the move finish without an exception. The
        /// file name is relative to the same folder the backup writes to.
        /// </summary>
        public bool RestoreDatabase(string fileName) // Restaura l'arxiu de backup
        {
            bool result = false;
            try
            {
                Java.IO.File SDCardRoot = Android.OS.Environment.ExternalStorageDirectory;

                string currentDBPath = dataRepository.DatabasePath;
                string restoreDBPath = currentDBPath + ".restore";

                // The backup is copied beside the current database first, so a missing or unreadable
                // backup fails before the current database is deleted.
                File.Copy(SDCardRoot  + StringDecoder.DecodeString(115) + fileName, restoreDBPath, true);
                File.Delete(currentDBPath);
                File.Move(restoreDBPath, currentDBPath);
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }
    }
}
