using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Threading;
using NetHozlapCommon.Model.Events.Entity;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using Xunit;

public class SharedRulesTests
{
    [Fact]
    public void Nz_GiveNeutralValuesForNullDbNullAndBadText()
    {
        Assert.Equal(new[] { 12, 0, 0, 0 }, new[] { " 12 ".nzInt(), "1.5".nzInt(), Helper.nzInt(null), DBNull.Value.nzInt() });
        Assert.Equal(4000010322L, Helper.nzInt64("4000010322"));
        Assert.Equal(new[] { true, true, false, false }, new[] { "True".nzBool(), Helper.nzBool(-1), Helper.nzBool("2"), Helper.nzBool(null) });
        Assert.Equal("", DBNull.Value.nzStr());
        Assert.Equal(new DateTime(), "no date".nzDateTime());
        Assert.Equal("O''Brien", Helper.SqlSafe("O'Brien"));
        Assert.Equal("0112345083", Helper.CleanCaseHozlapNumberOld("01-12345-08/3"));
    }

    [Fact]
    public void Dates_ParseUserTextInCurrentCulture()
    {
        var old = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("he-IL");
        try
        {
            Assert.Equal("2025-03-15T00:00:00", "15/03/2025".ToDateTime());
            Assert.Equal(new DateTime(2025, 3, 15), Convert.ToDateTime(Helper.ToDateTime("15/03/2025")));
            Assert.True("15/03/2025".validDateTime());
            Assert.False(Helper.validDateTime("31/02/2025"));
            Assert.Equal("", Helper.ToDateTime(""));
        }
        finally { Thread.CurrentThread.CurrentCulture = old; }
        Assert.Equal("20250315 09:30:05.120", Helper.ToMsSqlDateTime(new DateTime(2025, 3, 15, 9, 30, 5, 120)));
    }

    [Fact]
    public void FormRules_AcceptOnlyWhatTheFieldsExpect()
    {
        Assert.True(Helper.validID("000000018"));
        Assert.True("18".validID());
        Assert.False(Helper.validID("000000019"));
        Assert.False(Helper.validID("12a"));
        Assert.True("ישראל ישראלי".validStrHebrew());
        Assert.False(Helper.validStrHebrew("Israel"));
        Assert.False(Helper.validStrHebrew(" "));
        Assert.True("12".validIntTwoDigits());
        Assert.False(Helper.validIntTwoDigits("123"));
        Assert.True("a@b.co".validEmail());
        Assert.False(Helper.validEmail("a@b"));
        Assert.False(Helper.validInt("1.5"));
        Assert.True(Helper.validDouble("1.5"));
        Assert.True(FormatHelper.validPhoneNumber("050-1234567"));
        Assert.False("12345".validPhoneNumber());
    }

    [Fact]
    public void FormatHelper_SplitsPhonesAndPadsIds()
    {
        var mobile = FormatHelper.ConvertPhoneStrToPrefixNumber("050-1234567");
        var land = FormatHelper.ConvertPhoneStrToPrefixNumber("03-5550100");
        Assert.Equal(new[] { "050", "1234567", "03", "5550100" }, new[] { mobile.Prefix, mobile.Number, land.Prefix, land.Number });
        Assert.Equal("000012345", FormatHelper.FormatAuthenticationTypeIDPad9("12345"));
        Assert.Equal("6100101", FormatHelper.ZipCodeFormat(" 61001-01 "));
    }

    [Fact]
    public void Serializers_RoundTripAndFailSoft()
    {
        var header = new BaseRequestHeader { RequestId = 5, UserType = "תז", UserId = "000000018" };
        string plain = Helper.Serialze(header);
        Assert.DoesNotContain("xmlns", plain);
        Assert.Contains("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"",
            Helper.Serialze(header, new KeyValuePair<string, string>("xsi", "http://www.w3.org/2001/XMLSchema-instance")));
        Assert.Equal("000000018", ((BaseRequestHeader)Helper.Desrialize(plain, typeof(BaseRequestHeader))).UserId);
        Assert.Equal(5, Helper.Desrialize<BaseRequestHeader>(plain).RequestId);
        Assert.Null(Helper.Desrialize("not xml", typeof(BaseRequestHeader)));

        var motion = new Motion { MotionId = 9, MotionName = "בקשה", PerceptionDate = new DateTime(2025, 3, 15, 9, 30, 0) };
        string json = Helper.SerialzeJson(motion, typeof(Motion), false);
        var back = (Motion)json.DesrializeJson(Type.GetType(typeof(Motion).ToString() + ", NetHozlapCommon.Model", true));
        Assert.Equal(new object[] { 9, "בקשה", motion.PerceptionDate }, new object[] { back.MotionId, back.MotionName, back.PerceptionDate });
        Assert.Null("{broken".DesrializeJson(typeof(Motion)));
    }

    [Fact]
    public void FileIO_SafeOperationsAndZip()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        string target = Path.Combine(dir, "archive");
        Directory.CreateDirectory(target);
        try
        {
            string a = Path.Combine(dir, "b.net"), b = Path.Combine(dir, "a.net");
            File.WriteAllText(a, "new");
            File.WriteAllText(b, "other");
            File.WriteAllText(Path.Combine(target, "b.net"), "old");
            Assert.Equal(new List<string> { b, a }, FileIO.GetSortedFileList(new DirectoryInfo(dir)));
            Assert.True(FileIO.MoveFileSafe(new FileInfo(a), new DirectoryInfo(target), true));
            Assert.Equal("new", File.ReadAllText(Path.Combine(target, "b.net")));
            Assert.True(FileIO.DeleteFileSafe(a));
            Assert.False(FileIO.CopyFileSafe(a, b));
            Assert.True(FileIO.CopyFileSafe(b, a));
            Assert.True(FileIO.IsFileTypeImage("x.JPG") && FileIO.IsFileTypeWordDocument("x.docx") && !FileIO.IsFileTypeImage("x"));

            string zip = Path.Combine(dir, "r.zip");
            Zip.ZipOneFile(b, zip);
            using (var z = ZipFile.OpenRead(zip))
                Assert.Equal("a.net", z.Entries[0].FullName);

            string gz = Path.Combine(dir, "e.net.gz");
            using (var s = new GZipStream(File.Create(gz), CompressionMode.Compress))
                s.Write(new byte[] { 65, 66 }, 0, 2);
            Assert.True(Zip.ExtractGZip(gz, target));
            Assert.Equal("AB", File.ReadAllText(Path.Combine(target, "e.net")));
            Assert.False(Zip.ExtractGZip(a, target));
            Assert.False(File.Exists(Path.Combine(target, "b")));

            var list = new List<string> { a, b };
            FileIO.DeleteFileListSafe(ref list);
            Assert.False(File.Exists(a) || File.Exists(b));
            Assert.True(FileIO.DeleteFolderSafe(dir) && !Directory.Exists(dir));
        }
        finally { FileIO.DeleteFolderSafe(dir); }
    }
}
