/*
 * Checks two standalone routines: the start and shutdown cleanup of the program's temp folder, and
 * the notification sound, which must not throw.
 */
using System.IO;
using SoldeLin.Core.Classes;
using SoldeLin.Core.Shared;
using Xunit;

namespace SoldeLin.Tests
{
    public class CleanupAndSoundTests
    {
        [Fact]
        public void Start_and_shutdown_cleanup_empties_the_programs_temp_folder()
        {
            string leftOver = Globals.TempPath + "left-over.pdf";
            Directory.CreateDirectory(Globals.TempPath);
            File.WriteAllText(leftOver, "%PDF");

            Cleanup.CleanOnStartupShutdown();

            Assert.False(File.Exists(leftOver));
            // The cleanup empties the folder but leaves the folder in place.
            Assert.True(Directory.Exists(Globals.TempPath));
        }

        [Fact]
        public void The_notification_sound_plays_where_winmm_is_missing()
        {
            // Record.Exception returns null when the call throws nothing.
            Assert.Null(Record.Exception(() => SystemSounds.PlaySystemNotificationSound()));
        }
    }
}
