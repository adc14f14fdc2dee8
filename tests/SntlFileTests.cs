using System;
using System.IO;
using System.Linq;
using Calvelin.Properties;
using Xunit;
using static Calvelin.Tests.Helpers;

namespace Calvelin.Tests
{
    public class SntlFileTests
    {
        [Fact]
        public void ChangeTargetRootDirNameTakesTheDriveOfASearchEntryOrAName()
        {
            SntlFile.ChangeTargetRootDirName("E: Calvelin BCDx36HP  ( ESN:0123456789ABCD )");
            Assert.Equal("E:\\BCDx36HP", SntlFile.GetTargetRootDirName());

            SntlFile.ChangeTargetRootDirName("/E:");
            Assert.Equal("/E:\\BCDx36HP", SntlFile.GetTargetRootDirName());
            Assert.Equal("/E:\\BCDx36HP\\HPDB", SntlFile.GetTargetHpdbDirName());
            Assert.Equal("/E:\\BCDx36HP\\firmware", SntlFile.GetTargetFirmDirName());
            Assert.Equal("/E:\\BCDx36HP\\favorites_lists", SntlFile.GetTargetFavoriteDirName());
        }

        [Fact]
        public void InitializeUsesTheSentinelFolderSettingOnceItIsSet()
        {
            string dir = TempDir();
            try
            {
                Settings.Default.SentinelFolder = "";
                SntlFile.Initialize();
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Calvelin\\BCDx36HP", SntlFile.UserRoot);

                SntlFile.ChangeUserRoot(dir);
                SntlFile.Initialize();
                Assert.Equal(dir, SntlFile.UserRoot);
            }
            finally
            {
                Settings.Default.SentinelFolder = "";
            }
        }

        [Fact]
        public void CreateHomePatrolDirMakesTheScannersFolderTree()
        {
            SntlFile.TargetRoot = TempDir() + "/BCDx36HP";
            SntlFile.CreateHomePatrolDir();
            foreach (var dir in ScannerFolders)
                Assert.True(Directory.Exists(SntlFile.TargetRoot + "/" + dir), dir);
        }

        [Fact]
        public void CreateAppDataDirMakesItsThreeFolders()
        {
            var dirs = new[] { SntlFile.GetAppUpdaterDirName(), SntlFile.GetAppHpdbDirName(), SntlFile.GetAppBuiltInDirName() };
            foreach (var dir in dirs)
                if (Directory.Exists(dir)) Directory.Delete(dir, true);

            SntlFile.CreateAppDataDir();
            Assert.All(dirs, dir => Assert.True(Directory.Exists(dir)));
        }

        [Fact]
        public void GetSntlUserFilesListsProfileAndFavoriteListsOnly()
        {
            string root = TempDir();
            Write(root + "/Profile/a.hpe", "a");
            Write(root + "/Profile/sub/b.hpe", "b");
            Write(root + "/FavoriteLists/f_list.cfg", "c");
            Write(root + "/Other/d.hpe", "d");

            var names = SntlFile.GetSntlUserFiles(root).Select(Path.GetFileName).OrderBy(n => n);
            Assert.Equal(new[] { "a.hpe", "b.hpe", "f_list.cfg" }, names);
        }

        [Fact]
        public void GetUpdaterListListsAFoldersFilesOrNothingForAMissingFolder()
        {
            string root = TempDir();
            Write(root + "/a.bin", "a");
            Write(root + "/sub/b.gz", "b");

            Assert.Equal(new[] { "a.bin", "b.gz" }, SntlLib.GetUpdaterList(root).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Empty(SntlLib.GetUpdaterList(root + "/missing"));
        }
    }
}
