// The host's part before starting OutlookHost: the Legal database on the SQL Server stand-in (port from the first
// setting LEGAL_SQL_PORT, default 14330) with one sample case, and the registry settings LegalNetLib reads (documents
// folder from LEGAL_SHARE, default <temp>/legal-share).
// Run from the repository root: csharp -r:System.Data examples/OutlookHost/legal-setup.csx
var port = Environment.GetEnvironmentVariable("LEGAL_SQL_PORT") ?? "14330";
var share = Environment.GetEnvironmentVariable("LEGAL_SHARE") ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "legal-share");
var conStr = "Data Source=127.0.0.1," + port + ";User ID=sa;Password=x;Encrypt=false;Initial Catalog=";
var c = new System.Data.SqlClient.SqlConnection(conStr + "master");
c.Open();
var n = new System.Data.SqlClient.SqlCommand("CREATE DATABASE Telvera; USE Telvera; " + System.IO.File.ReadAllText("008_LegalNetLib/sql/LegalDB.sql") +
    "INSERT INTO tblCase (CaseNum, CaseCustName, CaseSubject, CaseOpenDate) VALUES ('1001', N'ישראל ישראלי', N'תביעה', GETDATE());", c).ExecuteNonQuery();
var lm = @"HKEY_CURRENT_USER\Software\Telrizo\Telvera\LM";
Microsoft.Win32.Registry.SetValue(lm, "ConnectionString", conStr + "Telvera");
Microsoft.Win32.Registry.SetValue(lm, "SharedPath", share);
Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Telrizo\Telvera", "CurrentUser", Environment.UserName);
Console.WriteLine("Legal database Telvera on 127.0.0.1," + port + ", documents in " + share);
